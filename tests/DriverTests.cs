/*
 * Tests the plug-in's driver the way the editor drives it, always with driver ID 1. Each test
 * usually fills the settings table from DriverAPIs(1) first, gets a page from NewGUI, and then
 * loads it with DoDataExchange(false). It then changes controls, saves with DoDataExchange(true),
 * and checks the stored codes and the text from GetPropertySummary. Pages whose Visible state or
 * button clicks matter are first put on a shown form. Device pages are checked per model for their
 * type list, their code-to-type summary and the separator button.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.KOY_CSIO.Tests
{
	/// <summary>
	/// Each task of the plug-in, through its DriverProperty as the editor uses it.
	/// </summary>
	public class DriverTests
	{
		/// <summary>
		/// Searches nested controls too and takes the first match. A name that is not found gives
		/// an empty array, so the [0] indexing throws IndexOutOfRangeException.
		/// </summary>
		private static Control Find(Control objGUI, string strName)
		{
			return objGUI.Controls.Find( strName, true )[0];
		}

		// Pages sit on a shown form, as in the editor, so Visible and clicks count.
		private static DriverControl NewShownGUI(DriverProperty objDriver, string strGroup)
		{
			// A control that is not on a shown form reports Visible as false, so tests that check
			// Visible get their page from here.
			DriverControl objGUI = (DriverControl)objDriver.NewGUI( 1, strGroup );
			Form frm = new Form();
			frm.Controls.Add( objGUI );
			frm.Show();
			return objGUI;
		}

		// Keeps the last page made, to see what becomes of it.
		private class LastGUIDriver : DriverProperty
		{
			/// <summary>
			/// Set on each NewGUI call, so after GetPropertySummary it holds the page the summary
			/// made for itself, not the page the test made earlier.
			/// </summary>
			public DriverControl m_LastGUI;

			public override IDriverControl NewGUI(uint DriverID, string Group)
			{
				m_LastGUI = (DriverControl)base.NewGUI( DriverID, Group );
				return m_LastGUI;
			}
		}

		[Fact]
		public void NameAndMakerComeFromResources()
		{
			DriverProperty objDriver = new DriverProperty();
			Assert.Equal( "KOY_CSIO", objDriver.GetPropertyName( 1 ) );
			Assert.Equal( "KOYO", objDriver.GetPropertyMakerName( 1 ) );
		}

		[Fact]
		public void NewGUIGivesThePageOfEachGroup()
		{
			DriverProperty objDriver = new DriverProperty();
			string[] arrGroup = { "guiportsio", "guimachinesio", "guibitdevice", "guiworddevice", "guidsystemdevice" };
			// Paired with arrGroup by index. The three device groups all expect a DeviceControl.
			Type[] arrType = { typeof( PortControl ), typeof( MachineControl ), typeof( DeviceControl ), typeof( DeviceControl ), typeof( DeviceControl ) };
			for( int i = 0; i < arrGroup.Length; i++ )
			{
				DriverControl objGUI = (DriverControl)objDriver.NewGUI( 1, arrGroup[i] );
				Assert.IsType( arrType[i], objGUI );
				Assert.Equal( arrGroup[i], objGUI.Group );
				// Every page must share the driver's own settings table, so a save from any page
				// is what later summaries read.
				Assert.Same( objDriver.DriverAPIs( 1 ), objGUI.DriverAPIs );
			}
			Assert.Null( objDriver.NewGUI( 1, "guiunknown" ) );
		}

		[Fact]
		public void PortPageLoadsSavesDefaultsAndSumsUp()
		{
			LastGUIDriver objDriver = new LastGUIDriver();
			Hashtable objAPIs = objDriver.DriverAPIs( 1 );
			// Codes as stored: the speed is the bps in hundreds in four digits, and "2" is the
			// RS-422 2-wire code.
			objAPIs["[sio],speed"] = "0096";
			objAPIs["[sio],siotype"] = "2";
			objAPIs["[sio],timeout"] = "500";
			DriverControl objGUI = NewShownGUI( objDriver, "guiportsio" );
			objGUI.DoDataExchange( false );
			ComboBox cbSpeed = (ComboBox)Find( objGUI, "cbSpeed" );
			NumericUpDown udTimeout = (NumericUpDown)Find( objGUI, "udTimeout" );
			Assert.Equal( "9600", cbSpeed.SelectedItem );
			Assert.True( ((RadioButton)Find( objGUI, "rdRS422_2" )).Checked );
			Assert.Equal( 500m, udTimeout.Value );
			// With RS-422 2-wire loaded, the page is expected to disable XON/XOFF and the
			// data-length panel and to hide the station box.
			Assert.False( Find( objGUI, "rdFlowXONXOFF" ).Enabled );
			Assert.False( Find( objGUI, "panel2" ).Enabled );
			Assert.False( Find( objGUI, "udStation" ).Visible );

			// Selecting by text needs "115200" to be an item. It should then save as 115200 / 100
			// = 1152 in four digits, "1152".
			cbSpeed.SelectedItem = "115200";
			((RadioButton)Find( objGUI, "rdRS422_4" )).Checked = true;
			((RadioButton)Find( objGUI, "rdFlowEr" )).Checked = true;
			objGUI.DoDataExchange( true );
			Assert.Equal( "1152", objAPIs["[sio],speed"] );
			// Radio codes are 1, 2 and 4 rather than item positions, so both RS-422 4-wire and ER
			// save "4".
			Assert.Equal( "4", objAPIs["[sio],siotype"] );
			Assert.Equal( "4", objAPIs["[sio],flow"] );

			string strSummary = (string)objDriver.GetPropertySummary( 1, "[sio,summary]" );
			Assert.Contains( "Speed (bps)\t115200\r\n", strSummary );
			Assert.Contains( "Interface\tRS-422 4-wire\r\n", strSummary );
			Assert.Contains( "Flow control\tER\r\n", strSummary );
			// The summary comes from a page made by NewGUI for that call, which is disposed
			// afterwards. The test's own objGUI stays usable for the click below.
			Assert.True( objDriver.m_LastGUI.IsDisposed );
			// A summary key the driver does not know gives null.
			Assert.Null( objDriver.GetPropertySummary( 1, "[plc,summary]" ) );

			((Button)Find( objGUI, "bnDefault" )).PerformClick();
			// Default brings back the page as built, with RS-232C and a timeout of 1000, and also
			// writes it into the shared settings.
			Assert.True( ((RadioButton)Find( objGUI, "rdRS232c" )).Checked );
			Assert.Equal( 1000m, udTimeout.Value );
			Assert.Equal( "1", objAPIs["[sio],siotype"] );
			Assert.Equal( "1000", objAPIs["[sio],timeout"] );
		}

		[Fact]
		public void EachSpeedIsSavedAsItsHundredsInFourDigits()
		{
			DriverProperty objDriver = new DriverProperty();
			DriverControl objGUI = (DriverControl)objDriver.NewGUI( 1, "guiportsio" );
			ComboBox cbSpeed = (ComboBox)Find( objGUI, "cbSpeed" );
			Assert.Equal( 7, cbSpeed.Items.Count );
			for( int i = 0; i < cbSpeed.Items.Count; i++ )
			{
				cbSpeed.SelectedIndex = i;
				objGUI.DoDataExchange( true );
				// For example, "19200" gives 19200 / 100 = 192, formatted as "0192".
				string strCode = ( int.Parse( (string)cbSpeed.Items[i] ) / 100 ).ToString( "0000" );
				Assert.Equal( strCode, objDriver.DriverAPIs( 1 )["[sio],speed"] );
			}
		}

		[Theory]
		[InlineData( "siotype", "1", "rdRS232c" )]
		[InlineData( "siotype", "2", "rdRS422_2" )]
		[InlineData( "siotype", "4", "rdRS422_4" )]
		[InlineData( "parity", "1", "rdParityNone" )]
		[InlineData( "parity", "2", "rdParityEven" )]
		[InlineData( "parity", "4", "rdParityOdd" )]
		[InlineData( "stop", "1", "rdStop1" )]
		[InlineData( "stop", "2", "rdStop2" )]
		[InlineData( "flow", "1", "rdFlowNone" )]
		[InlineData( "flow", "4", "rdFlowEr" )]
		public void EachRadioLoadsAndSavesItsCode(string strKey, string strCode, string strRadio)
		{
			DriverProperty objDriver = new DriverProperty();
			Hashtable objAPIs = objDriver.DriverAPIs( 1 );
			objAPIs["[sio]," + strKey] = strCode;
			DriverControl objGUI = (DriverControl)objDriver.NewGUI( 1, "guiportsio" );
			objGUI.DoDataExchange( false );
			Assert.True( ((RadioButton)Find( objGUI, strRadio )).Checked );
			// Clearing the table means the save must write the key itself, so a value left over
			// from the load cannot pass the check.
			objAPIs.Clear();
			objGUI.DoDataExchange( true );
			Assert.Equal( strCode, objAPIs["[sio]," + strKey] );
		}

		[Fact]
		public void MachinePageSavesSeriesAndStation()
		{
			DriverProperty objDriver = new DriverProperty();
			Hashtable objAPIs = objDriver.DriverAPIs( 1 );
			DriverControl objGUI = NewShownGUI( objDriver, "guimachinesio" );
			objGUI.DoDataExchange( false );
			ComboBox cbSeries = (ComboBox)Find( objGUI, "cbSeries" );
			NumericUpDown udStationNo = (NumericUpDown)Find( objGUI, "udStationNo" );
			string[] arrSeries = new string[cbSeries.Items.Count];
			cbSeries.Items.CopyTo( arrSeries, 0 );
			Assert.Equal( new string[] { "DL05", "DL06", "EAGLE", "DCM" }, arrSeries );

			cbSeries.SelectedIndex = 2;
			udStationNo.Value = 12;
			objGUI.DoDataExchange( true );
			// The series is saved by its index: EAGLE is item 2, so it saves "2".
			Assert.Equal( "2", objAPIs["[node],model"] );
			Assert.Equal( "12", objAPIs["[node],stationno"] );
			// The summary lists only the series and the station, in this order, each as caption, a
			// tab, the shown text and CRLF.
			Assert.Equal( "PLC series\tEAGLE\r\nStation No.\t12\r\n", objDriver.GetPropertySummary( 1, "[node,summary]" ) );

			((Button)Find( objGUI, "bnDefault" )).PerformClick();
			// Default leaves no series selected and puts the station back to 1, which is stored at
			// once.
			Assert.Equal( -1, cbSeries.SelectedIndex );
			Assert.Equal( 1m, udStationNo.Value );
			Assert.Equal( "1", objAPIs["[node],stationno"] );
		}

		/// <summary>
		/// Each row gives a group and a model from 0 to 4, the expected type list, and the expected
		/// code=type pairs. Model 4 yields no types and no codes.
		/// </summary>
		[Theory]
		[InlineData( "guibitdevice", 0, "I Q GI GQ M SP T C S R", "0=R 1=R 2=R 3=R 4=S 128=I 129=Q 130=GI 131=GQ 132=M 133=SP 224=T 225=C" )]
		[InlineData( "guibitdevice", 1, "... R", "0=R 128=..." )]
		[InlineData( "guibitdevice", 2, "X Y GX GY C SP T CT S V", "0=V 1=V 2=V 3=V 4=S 128=X 129=Y 130=GX 131=GY 132=C 133=SP 224=T 225=CT" )]
		[InlineData( "guibitdevice", 3, "... V", "0=V 128=..." )]
		[InlineData( "guibitdevice", 4, "", "" )]
		[InlineData( "guiworddevice", 0, "R", "0=R 1=R 2=R 3=R 4=R 96=R 97=R 128=R 129=R 130=R 131=R 132=R 133=R 224=R 225=R" )]
		[InlineData( "guiworddevice", 1, "R", "0=R 96=R 128=R" )]
		[InlineData( "guiworddevice", 2, "V", "0=V 1=V 2=V 3=V 4=V 96=V 97=V 128=V 129=V 130=V 131=V 132=V 133=V 224=V 225=V" )]
		[InlineData( "guiworddevice", 3, "V", "0=V 96=V 128=V" )]
		[InlineData( "guiworddevice", 4, "", "" )]
		[InlineData( "guidsystemdevice", 0, "R", "0=R 1=R 3=R" )]
		[InlineData( "guidsystemdevice", 1, "R", "0=R" )]
		[InlineData( "guidsystemdevice", 2, "V", "0=V 1=V 3=V" )]
		[InlineData( "guidsystemdevice", 3, "V", "0=V" )]
		[InlineData( "guidsystemdevice", 4, "", "" )]
		public void DevicePageListsTypesAndCodesPerModel(string strGroup, int iModel, string strTypes, string strCodes)
		{
			DriverProperty objDriver = new DriverProperty();
			DeviceControl objGUI = (DeviceControl)NewShownGUI( objDriver, strGroup );
			objGUI.ControlInitialize( strGroup, (ushort)iModel, "" );
			ComboBox cbType = (ComboBox)Find( objGUI, "ComboDeviceType" );
			string[] arrTypes = new string[cbType.Items.Count];
			cbType.Items.CopyTo( arrTypes, 0 );
			Assert.Equal( strTypes, string.Join( " ", arrTypes ) );
			string strSummary = (string)objGUI.GetSummary();
			// Each summary line "code\ttype\r\n" is turned into a space-separated "code=type"
			// pair, so "0\tR\r\n1\tR\r\n" becomes "0=R 1=R".
			Assert.Equal( strCodes, strSummary.Replace( "\t", "=" ).Replace( "\r\n", " " ).Trim() );
			Button btnSep = (Button)Find( objGUI, "BtnSep" );
			// Only the bit device page shows the separator button, and its text is then ".".
			Assert.Equal( strGroup == "guibitdevice", btnSep.Visible );
			if( btnSep.Visible )
				Assert.Equal( ".", btnSep.Text );
		}
	}
}
