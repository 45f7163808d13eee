/*
 * Pairs a background's user-visible name with its file name, and its ToString returns the display
 * name.
 */
namespace OblaTo.PlayEditor.Football
{
	public class PlayBackGrounds
	{
		//private members ///////////////////////
		private string displayName;
		private string fileName;
		/////////////////////////////////////////

		//public members ////////////////////////
		public string DisplayName
		{
			get
			{
				return displayName;
			}
			set
			{
				displayName = value;
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}
		/////////////////////////////////////////

		//constructor ////////////////////////////
		public PlayBackGrounds(string aDisplayName, string aFileName)
		{
			DisplayName = aDisplayName;
			FileName = aFileName;
		}
		//////////////////////////////////////////////

		//override standard .ToString()
		public override string ToString()
		{
			// List and combo box controls call ToString to render their items, so the display name
			// is shown while the object keeps its file name.
			return DisplayName;
		}
	}
}
