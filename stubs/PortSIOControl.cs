// Stand-in for the editor's base library BradeVel.BaseClasses.EditDriver, which can't be had here.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The editor's standard serial-port page, built in code.
	/// </summary>
	public class PortSIOControl : DriverControl
	{
		public PortSIOControl()
		{
			GroupBox gb = NewGroup( "gbType", "Interface", "siotype", 4 );
			NewRadio( gb, "rdRS232c", "RS-232C", 0 );
			NewRadio( gb, "rdRS422_2", "RS-422 2-wire", 1 );
			NewRadio( gb, "rdRS422_4", "RS-422 4-wire", 2 );

			NewLabel( "lbSpeed", "Speed (bps)", "speed", 8, 52 );
			ComboBox cb = new ComboBox();
			cb.Name = "cbSpeed";
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			cb.Items.AddRange( new object[] { "9600", "19200" } );
			cb.SetBounds( 100, 48, 100, 21 );
			Controls.Add( cb );

			NewLabel( "lbLength", "Data length", "length", 8, 80 );
			Panel pn = new Panel();
			pn.Name = "panel2";
			pn.SetBounds( 100, 62, 120, 38 );
			Controls.Add( pn );
			NewRadio( pn, "rdLength8", "8 bits", 0 );

			gb = NewGroup( "gbParity", "Parity", "parity", 102 );
			NewRadio( gb, "rdParityNone", "None", 0 );
			NewRadio( gb, "rdParityEven", "Even", 1 );
			NewRadio( gb, "rdParityOdd", "Odd", 2 );
			gb = NewGroup( "gbStop", "Stop bits", "stop", 146 );
			NewRadio( gb, "rdStop1", "1", 0 );
			NewRadio( gb, "rdStop2", "2", 1 );
			gb = NewGroup( "gbFlow", "Flow control", "flow", 190 );
			NewRadio( gb, "rdFlowNone", "None", 0 );
			NewRadio( gb, "rdFlowEr", "ER", 1 );
			NewRadio( gb, "rdFlowXONXOFF", "XON/XOFF", 2 );

			NewUpDown( "udTimeout", "lbTimeout", "Timeout (ms)", "timeout", 8, 240, 1000 );
			NewUpDown( "udRetry", "lbRetry", "Retries", "retry", 200, 240, 3 );
			NewUpDown( "udTxWait", "lbTxWait", "Send wait (ms)", "txwait", 8, 268, 0 );
			NewUpDown( "udStation", "lbStation", "Station", "station", 200, 268, 0 );

			Button bn = new Button();
			bn.Name = "bnDefault";
			bn.Text = "Default";
			bn.SetBounds( 300, 300, 75, 23 );
			bn.Click += new System.EventHandler( this.bnDefault_Click );
			Controls.Add( bn );
			Size = new Size( 380, 330 );
		}

		// A caption for the setting "[sio],strKey", shown and summed up.
		private void NewLabel(string strName, string strText, string strKey, int x, int y)
		{
			Label lb = new Label();
			lb.Name = strName;
			lb.Text = strText;
			lb.SetBounds( x, y, 90, 18 );
			Controls.Add( lb );
			m_TitleTbl[string.Format( "[sio],{0}", strKey )] = strText;
		}

		private GroupBox NewGroup(string strName, string strText, string strKey, int y)
		{
			GroupBox gb = new GroupBox();
			gb.Name = strName;
			gb.Text = strText;
			gb.SetBounds( 8, y, 366, 42 );
			Controls.Add( gb );
			m_TitleTbl[string.Format( "[sio],{0}", strKey )] = strText;
			return gb;
		}

		// The first radio of a set starts checked.
		private void NewRadio(Control objParent, string strName, string strText, int i)
		{
			RadioButton rd = new RadioButton();
			rd.Name = strName;
			rd.Text = strText;
			rd.Checked = ( i == 0 );
			rd.SetBounds( 8 + i * 120, 14, 114, 22 );
			objParent.Controls.Add( rd );
		}

		private void NewUpDown(string strName, string strLabel, string strText, string strKey, int x, int y, int iValue)
		{
			NewLabel( strLabel, strText, strKey, x, y + 2 );
			NumericUpDown ud = new NumericUpDown();
			ud.Name = strName;
			ud.Maximum = 99999;
			ud.Value = iValue;
			ud.SetBounds( x + 92, y, 80, 20 );
			Controls.Add( ud );
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue( true );
		}
	}
}
