using System.Windows.Forms;

namespace rennenex.SyntaxTextBox
{
	#region Structures
	/// <summary>
	/// Defines how a descriptor is recognized
	/// </summary>
	public enum DescriptorRecognition
	{
		/// <summary>
		/// Recognition modes for a descriptor token; Word, ToEOL and ToCloseToken set how far it
		/// reaches.
		/// </summary>
		WholeWord,
		StartsWith,
		Contains
	}

	/// <summary>
	/// Defines how the descriptor operates
	/// </summary>
	public enum DescriptorType
	{
		Word,
		ToEOL,
		ToCloseToken
	}
	#endregion
}
