// Stand-in for the editor's base library BradeVel.BaseClasses.EditDriver, which can't be had here.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// Base of every settings page: exchanges its controls with the driver's settings.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		private Hashtable m_DriverAPIs = new Hashtable();
		private string m_Group = "";
		// key → caption, for the summary
		protected Hashtable m_TitleTbl = new Hashtable();
		// key → what the control shows
		private Hashtable m_ShowTbl = new Hashtable();
		// key → code the page held before its first load
		private Hashtable m_DefaultTbl = null;

		public Hashtable DriverAPIs
		{
			get { return m_DriverAPIs; }
			set { m_DriverAPIs = value; }
		}

		public string Group
		{
			get { return m_Group; }
			set { m_Group = value; }
		}

		/// <param name="bSave">True：保存、False：ロード</param>
		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>
		/// Loads the settings, then one line per titled key: caption, then what is shown.
		/// </summary>
		public virtual object GetSummary()
		{
			DoDataExchange( false );
			ArrayList arrKeys = new ArrayList( m_TitleTbl.Keys );
			arrKeys.Sort();
			StringBuilder sb = new StringBuilder();
			foreach( string strKey in arrKeys )
				sb.AppendFormat( "{0}\t{1}\r\n", m_TitleTbl[strKey], m_ShowTbl[strKey] );
			return sb.ToString();
		}

		protected Control ControlGet(string strName)
		{
			Control[] arrCtl = Controls.Find( strName, true );
			return arrCtl.Length > 0 ? arrCtl[0] : null;
		}

		protected void ControlShow(string strName, bool bShow)
		{
			ControlGet( strName ).Visible = bShow;
		}

		protected void ControlEnable(string strName, bool bEnable)
		{
			ControlGet( strName ).Enabled = bEnable;
		}

		/// <summary>
		/// Writes the defaults into the settings; with bUpdate, loads them too.
		/// </summary>
		protected void SetDefaultValue(bool bUpdate)
		{
			RememberDefault();
			foreach( DictionaryEntry de in m_DefaultTbl )
				m_DriverAPIs[de.Key] = de.Value;
			if( bUpdate )
				DoDataExchange( false );
		}

		// The defaults are what a save would store from the page as it was built.
		private void RememberDefault()
		{
			if( m_DefaultTbl != null )
				return;
			m_DefaultTbl = new Hashtable();
			Hashtable objAPIs = m_DriverAPIs;
			m_DriverAPIs = m_DefaultTbl;
			DoDataExchange( true );
			m_DriverAPIs = objAPIs;
		}

		// For a load: true when the key is stored.
		private bool IsStored(string strKey)
		{
			RememberDefault();
			return m_DriverAPIs.ContainsKey( strKey );
		}

		protected void DDX_Combo(bool bSave, string strName, string strKey, string[] arrCode)
		{
			DDX_Combo( bSave, (ComboBox)ControlGet( strName ), strKey, arrCode );
		}

		/// <summary>
		/// The i-th item is stored as the i-th code; none selected is stored as "".
		/// </summary>
		protected void DDX_Combo(bool bSave, ComboBox cb, string strKey, string[] arrCode)
		{
			if( bSave )
				m_DriverAPIs[strKey] = cb.SelectedIndex < 0 ? "" : arrCode[cb.SelectedIndex];
			else if( IsStored( strKey ) )
				cb.SelectedIndex = Array.IndexOf( arrCode, m_DriverAPIs[strKey] );
			m_ShowTbl[strKey] = cb.SelectedIndex < 0 ? "" : cb.SelectedItem.ToString();
		}

		protected void DDX_Text(bool bSave, string strName, string strKey)
		{
			DDX_Text( bSave, ControlGet( strName ), strKey );
		}

		/// <summary>
		/// The control's text; a NumericUpDown by its Value.
		/// </summary>
		protected void DDX_Text(bool bSave, Control ctl, string strKey)
		{
			NumericUpDown ud = ctl as NumericUpDown;
			if( !bSave && IsStored( strKey ) )
			{
				if( ud != null )
					ud.Value = decimal.Parse( (string)m_DriverAPIs[strKey] );
				else
					ctl.Text = (string)m_DriverAPIs[strKey];
			}
			string str = ud != null ? ud.Value.ToString() : ctl.Text;
			if( bSave )
				m_DriverAPIs[strKey] = str;
			m_ShowTbl[strKey] = str;
		}

		/// <summary>
		/// The radio stands for strValue under strKey.
		/// </summary>
		protected void DDX_Radio(bool bSave, string strName, string strKey, string strValue)
		{
			RadioButton rd = (RadioButton)ControlGet( strName );
			if( !bSave && IsStored( strKey ) && strValue.Equals( m_DriverAPIs[strKey] ) )
				rd.Checked = true;
			if( !rd.Checked )
				return;
			if( bSave )
				m_DriverAPIs[strKey] = strValue;
			m_ShowTbl[strKey] = rd.Text;
		}
	}
}
