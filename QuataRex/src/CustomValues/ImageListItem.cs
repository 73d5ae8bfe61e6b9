namespace QuataRex.CustomValues
{
	/// <summary>
	/// One entry of an image list: a library image name, or a web address added by a script.
	/// </summary>
	public class ImageListItem
	{
		private string MyName;
		private string MyUrl;

		public ImageListItem(string NewName, string NewUrl)
		{
			MyName = NewName;
			MyUrl = NewUrl;
		}

		public string Name
		{
			get { return MyName; }
			set { MyName = value; }
		}

		public string Url
		{
			get { return MyUrl; }
			set { MyUrl = value; }
		}
	}
}
