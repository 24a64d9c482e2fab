using System;


	[Serializable]
	public class Notification
	{
		
		public object sender;
		public string name;
		public object data;
		
		/// <summary>
		/// data stays null when no payload is given.
		/// </summary>
		public Notification(object aSender, string aName)
		{
			sender = aSender;
			name = aName;
			data = null;
		}
		
		public Notification(object aSender, string aName, object aData)
		{
			sender = aSender;
			name = aName;
			data = aData;
		}
	}
