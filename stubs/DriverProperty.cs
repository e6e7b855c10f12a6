// Stand-in for the editor's base library BradeVel.BaseClasses.EditDriver, which can't be had here.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// What the editor asks of a driver plug-in.
	/// </summary>
	public abstract class DriverProperty
	{
		// DriverID → that driver's settings
		private Hashtable m_APIsTbl = new Hashtable();

		public abstract IDriverControl NewGUI(uint DriverID, string Group);
		public abstract object GetPropertySummary(uint DriverID, string strKey);
		public abstract object GetPropertyName(uint DriverID);
		public abstract object GetPropertyMakerName(uint DriverID);

		/// <returns>0x00000000：なし</returns>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			return 0;
		}

		/// <summary>
		/// The settings of one driver, shared by all its pages and summaries.
		/// </summary>
		public Hashtable DriverAPIs(uint DriverID)
		{
			if( !m_APIsTbl.ContainsKey( DriverID ) )
				m_APIsTbl[DriverID] = new Hashtable();
			return (Hashtable)m_APIsTbl[DriverID];
		}
	}
}
