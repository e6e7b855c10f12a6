// Stand-in for the editor's base library BradeVel.BaseClasses.EditDriver, which can't be had here.
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// Base of a device type page: the type list and the separator button.
	/// </summary>
	public class DeviceControl : DriverControl
	{
		// device code → type
		protected Hashtable m_Tbl = new Hashtable();

		public DeviceControl()
		{
			ComboBox cb = new ComboBox();
			cb.Name = "ComboDeviceType";
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			cb.SetBounds( 8, 8, 120, 21 );
			Button bn = new Button();
			bn.Name = "BtnSep";
			bn.SetBounds( 136, 8, 32, 23 );
			Controls.Add( cb );
			Controls.Add( bn );
		}

		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
		}

		/// <summary>
		/// The separator that BtnSep stands for.
		/// </summary>
		protected void SetSeparator(string strSeparator)
		{
			ControlGet( "BtnSep" ).Text = strSeparator;
		}

		/// <summary>
		/// One line per device code, in code order: the code, then its type.
		/// </summary>
		public override object GetSummary()
		{
			ArrayList arrCodes = new ArrayList( m_Tbl.Keys );
			arrCodes.Sort();
			StringBuilder sb = new StringBuilder();
			foreach( object objCode in arrCodes )
				sb.AppendFormat( "{0}\t{1}\r\n", objCode, m_Tbl[objCode] );
			return sb.ToString();
		}
	}
}
