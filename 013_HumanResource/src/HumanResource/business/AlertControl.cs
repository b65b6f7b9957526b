/*
 * Keeps flat string settings in a Hashtable loaded from an XML file, by default SystemConfig.xml
 * in the startup folder. Construction reads every child element of /Configuration/Data into the
 * table, first writing a default file with three empty entries if none exists. GetKeyValue and
 * SetKeyValues work only in memory, and SaveConfig rewrites the whole file from the table. All
 * errors are swallowed, so a failed load leaves the table null and later calls do nothing or
 * return empty.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace humanresource.business
{
	
	#region 系统参数控制类
	/// <summary>
	/// 系统参数控制类
	/// </summary>
	public class AlertControl
	{
		#region 系统设置,备份文件路径
		/// <summary>
		/// Stays null until a load reaches the table's creation.
		/// </summary>
		private System.Collections.Hashtable mytable;
		public System.Collections.Hashtable ConfigTable
		{
			get
			{
				return mytable;
			}
		}
		private string filename = Application.StartupPath+@"\SystemConfig.xml";
		#endregion
		#region 初始化系统配置信息
		/// <summary>
		/// 初始化
		/// </summary>
		public AlertControl()
		{
			GetConfigInfo();
		}

		/// <summary>
		/// 根据指定文件名初始化配置文件
		/// </summary>
		/// <param name="filepath"></param>
		public AlertControl(string filepath)
		{
			// The file name has to be set before GetConfigInfo runs, because that method reads it.
			filename = filepath;
			GetConfigInfo();

		}
		#endregion
		#region 初始话内部方法
		/// <summary>
		/// 取得配置文件信息并进行初始化
		/// </summary>
		private void GetConfigInfo()
		{
			try
			{		
				//如果文件存在返回配置文件,不存在返回默认配置文件
				if(!File.Exists(filename))
				{
					//创建配置文件
					SetVersionInfo();
				}
				//创建一个文件流
				FileStream fs = new FileStream(filename,FileMode.Open);
				XmlTextReader r = new XmlTextReader(fs);
				// With no resolver, external resources referenced by the file are not fetched
				// while loading.
				r.XmlResolver = null;
				//新建xml文档类
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				//配置文件根节点
			
				string stritem = "/Configuration/Data";
			
				xmldoc.Load(r);			

				r.Close();
				fs.Close();
				
				//取得节点
				XmlNode sel = xmldoc.SelectSingleNode(stritem);
				// If the Data node is missing, sel is null, and the resulting exception leaves
				// mytable null.
				XmlNodeList xmlNodelist = sel.ChildNodes;
				//取得系统参数列表
				mytable = new Hashtable();
				// Add throws on a duplicate element name, which stops the load with the table only
				// partly filled.
				foreach(XmlNode node in xmlNodelist)
				{
					//放入键列表
					mytable.Add(node.Name,node.InnerText);
				}
				
			}
			catch(CryptographicException)
			{
                
			}
			catch(ArgumentException)
			{

			}
			catch(Exception)
			{    
			}
		}
		#endregion
		#region 配置文件操作方法(供外部调用)
		
		/// <summary>
		/// 设置系统参数
		/// </summary>
		/// <param name="keyname">参数名</param>
		/// <param name="keyvalue">参数值</param>
		public void SetKeyValues(string keyname,string keyvalue)
		{
			try
			{
				//空直接返回
				if(keyname == null || mytable == null)
				{
					return;
				}
				//存在，覆盖
				if(mytable.ContainsKey(keyname))
				{
					mytable[keyname]=keyvalue;
				}
				else //不存在增加
				{
					mytable.Add(keyname,keyvalue);
				}
			}
			catch(Exception)
			{

			}
		}

		/// <summary>
		/// 根据键名取得系统参数
		/// </summary>
		/// <param name="keyname">参数名</param>
		/// <returns>参数值</returns>
		public string GetKeyValue(string keyname)
		{
			try
			{
				string reva = string.Empty;
				//空直接返回
				if(keyname == null || mytable == null)
				{
					return reva;
				}
				//存在返回
				if(mytable.ContainsKey(keyname))
				{
					
					// A null value stored through SetKeyValues makes ToString throw, which the
					// catch turns into an empty string.
					reva = mytable[keyname].ToString();
				}
				return reva;
			}
			catch(Exception)
			{
				return System.String.Empty;
			}
		}

		/// <summary>
		/// 创建默认配置文件
		/// </summary>
		public void SetVersionInfo()
		{
			try
			{
				//创建一个文件流
				FileStream fs = new FileStream(filename,FileMode.Create);
				XmlTextWriter xw = new XmlTextWriter(fs,Encoding.UTF8);
				// 开始写XML文件 
			
				xw.WriteStartDocument();

				// 创建根元素 
				xw.WriteStartElement("Configuration");

				// 创建子元素 
				xw.WriteStartElement("Data");

				xw.WriteElementString("MusicPath","");
				xw.WriteElementString("IsAlertTime","");
				xw.WriteElementString("OperName","");

				xw.WriteEndElement();

				xw.WriteEndElement();
		
				xw.Close();
				fs.Close(); 
			}
			catch(Exception)
			{
            
			}
		}

		/// <summary>
		/// 保存系统配置信息
		/// </summary>
		public void SaveConfig()
		{
			try
			{
				//为空直接返回
				if(mytable == null)
					return;
				
				//创建一个文件流
				FileStream fS = new FileStream(filename,FileMode.Create);
				XmlTextWriter xw = new  XmlTextWriter(fS ,Encoding.UTF8);

				xw.WriteStartDocument();
				//创建根节点
				xw.WriteStartElement("Configuration");
				//创建子元素
				xw.WriteStartElement("Data");
				//循环键列表，写入到XML文件
				foreach(DictionaryEntry myent in mytable)
				{
					// Elements are written in Hashtable enumeration order, not in the order the
					// keys were added.
					xw.WriteElementString(myent.Key.ToString(),myent.Value.ToString());
				}

				xw.WriteEndElement();

				xw.WriteEndElement();

				xw.Close();
				fS.Close();
			
			}
			catch(Exception)
			{
			}
		}
		#endregion
	}
	#endregion
}
