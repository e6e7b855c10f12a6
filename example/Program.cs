// The start: does the editor's part for the plug-in, and no more.
using System;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.KOY_CSIO.Example
{
	/// <summary>
	/// Every call in Main passes driver ID 1, so all pages and summaries work on the settings of
	/// that one ID.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			DriverProperty objDriver = new DriverProperty();
			Console.WriteLine( "Name: {0}", objDriver.GetPropertyName( 1 ) );
			Console.WriteLine( "Maker: {0}", objDriver.GetPropertyMakerName( 1 ) );

			// 通信設定
			TabControl tab;
			Form dlg = NewDialog( "Communication settings", out tab );
			foreach( string strGroup in new string[] { "guiportsio", "guimachinesio" } )
			{
				// Each communication page is loaded from the stored settings before the dialog
				// opens. Only the first Controls entry of each tab is cast back in Main.
				DriverControl objGUI = (DriverControl)objDriver.NewGUI( 1, strGroup );
				objGUI.DoDataExchange( false );
				AddPage( tab, strGroup, objGUI );
			}
			// Only OK saves the pages back through IDriverControl and prints the two summaries.
			// Cancel leaves the settings as they were loaded.
			if( dlg.ShowDialog() == DialogResult.OK )
			{
				foreach( TabPage tp in tab.TabPages )
					((IDriverControl)tp.Controls[0]).DoDataExchange( true );
				Console.WriteLine( objDriver.GetPropertySummary( 1, "[sio,summary]" ) );
				Console.WriteLine( objDriver.GetPropertySummary( 1, "[node,summary]" ) );
			}

			// デバイス
			string strModel = objDriver.DriverAPIs( 1 )["[node],model"] as string;
			// A missing or empty model gives 0. Any other text must parse as a ushort, or Parse
			// throws. For example, "2" saved by the machine page above gives model 2 for every
			// device page.
			ushort usModel = ( strModel == null || strModel == "" ) ? (ushort)0 : ushort.Parse( strModel );
			dlg = NewDialog( "Devices", out tab );
			foreach( string strGroup in new string[] { "guibitdevice", "guiworddevice", "guidsystemdevice" } )
			{
				DeviceControl objGUI = (DeviceControl)objDriver.NewGUI( 1, strGroup );
				// Device pages are set up from the group and model rather than loaded through
				// DoDataExchange, and they get an empty address.
				objGUI.ControlInitialize( strGroup, usModel, "" );
				AddPage( tab, strGroup, objGUI );
			}
			// The dialog result is not checked here, so the device summaries below print after
			// either OK or Cancel.
			dlg.ShowDialog();
			foreach( TabPage tp in tab.TabPages )
				Console.WriteLine( "{0}:\r\n{1}", tp.Text, ((DriverControl)tp.Controls[0]).GetSummary() );
		}

		// A dialog with a TabControl, OK and Cancel.
		private static Form NewDialog(string strTitle, out TabControl tab)
		{
			// The 400 by 400 client area gives the tab control the top 364 pixels and puts the
			// buttons at y 370. AcceptButton and CancelButton make Enter and Esc close the dialog
			// with OK or Cancel.
			Form dlg = new Form();
			dlg.Text = strTitle;
			dlg.ClientSize = new Size( 400, 400 );
			tab = new TabControl();
			tab.SetBounds( 0, 0, 400, 364 );
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.DialogResult = DialogResult.OK;
			bnOK.SetBounds( 236, 370, 75, 23 );
			Button bnCancel = new Button();
			bnCancel.Text = "Cancel";
			bnCancel.DialogResult = DialogResult.Cancel;
			bnCancel.SetBounds( 318, 370, 75, 23 );
			dlg.Controls.AddRange( new Control[] { tab, bnOK, bnCancel } );
			dlg.AcceptButton = bnOK;
			dlg.CancelButton = bnCancel;
			return dlg;
		}

		/// <summary>
		/// Each page is the only control on its tab, which is what the Controls[0] casts in Main
		/// rely on. The tab text is the group name.
		/// </summary>
		private static void AddPage(TabControl tab, string strGroup, Control objGUI)
		{
			TabPage tp = new TabPage( strGroup );
			tp.Controls.Add( objGUI );
			tab.TabPages.Add( tp );
		}
	}
}
