/*
 * Declares the PositionFactorRef columns as string properties on BusinessInterface, and
 * POSITIONPAY is typed as a string.
 */
using System;
using rennenex.business;

namespace hr.business.bi
{
	/// <summary>
	/// PositionFactorRef 表的列属性和基本操作
	/// </summary>
	public interface DefaultPositionFactorRefBI : BusinessInterface
	{
		string POSITIONFACTORREFID {get; set;}
		string FACTORNAME {get; set;}
		string POSITIONPAY {get; set;}
		string DESCRIPTION {get; set;}
	}
}
