/*
 * Provides the device-type picker for a driver editor: ControlInitialize takes a group name and a
 * model number 0 to 3, adds the matching type codes to the "ComboDeviceType" combo box, and
 * records numeric keys mapped to those codes in m_Tbl. The constructor must run first because it
 * creates the empty m_Tbl that ControlInitialize fills. Several keys often share one code, so the
 * combo box can show one entry while m_Tbl holds many keys. An unknown group or model adds nothing
 * to either.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.KOY_CSIO
{
	/// <summary>
	/// DeviceControl の概要の説明です。
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the designer layout, then gives each instance its own empty m_Tbl.
		/// </summary>
		public DeviceControl()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// ControlInitialize writes into m_Tbl through the indexer, which adds or overwrites
			// keys, so this must exist before that call.
			m_Tbl = new Hashtable();
		}

		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base class
		/// clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion

		/// <summary>
		/// 初期化
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel,string strAddress)
		{
			// The cast requires the control found under "ComboDeviceType" to be a ComboBox; any
			// other control type throws InvalidCastException here.
			ComboBox objType = (ComboBox)ControlGet("ComboDeviceType");
			// Each group hides BtnSep or sets a separator, then fills by model. For example, group
			// "guidsystemdevice" with model 0 adds one item "R" and maps keys 0, 1 and 3 to "R".
			switch( strGroup )
			{
				case "guidsystemdevice":	// データメモリ
					this.ControlShow("BtnSep", false );
					// Models 0 and 1 use the "R" code and models 2 and 3 use "V". Any other model
					// returns before adding anything.
					if( usModel == 0 )
					{	// DL05
						objType.Items.Add( "R" );
						m_Tbl[ 0 ] = "R";	/* 通常 */
						m_Tbl[ 1 ] = "R";	/* SP */
						m_Tbl[ 3 ] = "R";	/* PWMステータス */
					}
					else if( usModel == 1 )
					{
						objType.Items.Add( "R" );
						m_Tbl[ 0 ] = "R";	/* 通常 */
					}
					else if( usModel == 2 )
					{	// EAGLE
						objType.Items.Add( "V" );
						m_Tbl[ 0 ] = "V";	/* PLCメモリ */
						m_Tbl[ 1 ] = "V";	/* SP */
						m_Tbl[ 3 ] = "V";
					}
					else if( usModel == 3 )
					{
						objType.Items.Add( "V" );
						m_Tbl[ 0 ] = "V";	/* PLCメモリ */
					}
					else
						return;
					break;
				// Only this group keeps the separator button and sets it to "." instead of hiding
				// it. Models 0 and 2 register the same keys (128 to 133, 224, 225, 4 and 0 to 3)
				// with different codes. Models 1 and 3 register only keys 128 and 0. An unknown
				// model still sets the separator but adds nothing.
				case "guibitdevice":
					SetSeparator(".");
					if( usModel == 0 )
					{	// DL05
						objType.Items.Add( "I" );	// 特殊/入力
						m_Tbl[ 128 ] = "I";	/* 特殊/入力 */
						objType.Items.Add( "Q" );	// 特殊/出力
						m_Tbl[ 129 ] = "Q";	/* 特殊/出力 */
						objType.Items.Add( "GI" );	// グローバル/入力
						m_Tbl[ 130 ] = "GI";	/* グローバル/入力 */
						objType.Items.Add( "GQ" );	// グローバル/出力
						m_Tbl[ 131 ] = "GQ";	/* グローバル/出力 */
						objType.Items.Add( "M" );	// 内部Ｒリレー
						m_Tbl[ 132 ] = "M";	/* 内部Ｒリレー */
						objType.Items.Add( "SP" );	// 特殊リレー
						m_Tbl[ 133 ] = "SP";	/* 特殊リレー */
						objType.Items.Add( "T" );	// タイマー
						m_Tbl[ 224 ] = "T";	/* タイマー */
						objType.Items.Add( "C" );	// カウンター
						m_Tbl[ 225 ] = "C";	/* カウンタ */
						objType.Items.Add( "S" );	// ステージ
						m_Tbl[ 4 ] = "S";	/* ステージ */
						objType.Items.Add( "R" );	// レジスタ
						// A single "R" item stands for keys 0 to 3, so m_Tbl holds more entries
						// than the combo box.
						m_Tbl[ 0 ] = "R";	/* 通常 */
						m_Tbl[ 1 ] = "R";	/* SP */
						m_Tbl[ 2 ] = "R";	/* 書き込みステータス */
						m_Tbl[ 3 ] = "R";	/* PWMステータス */
					}
					else if( usModel == 1 )
					{	// DL06
						objType.Items.Add( "..." );	// 入力/出力
						m_Tbl[ 128 ] = "...";	/* 入力/出力 */
						objType.Items.Add( "R" );	// レジスタ
						m_Tbl[ 0 ] = "R";	/* 通常 */
					}
					else if( usModel == 2 )
					{	// EAGLE
						objType.Items.Add( "X" );	// 特殊/入力
						m_Tbl[ 128 ] = "X";	/* 特殊/入力 */
						objType.Items.Add( "Y" );	// 特殊/出力
						m_Tbl[ 129 ] = "Y";	/* 特殊/出力 */
						objType.Items.Add( "GX" );	// グローバル/入力
						m_Tbl[ 130 ] = "GX";	/* グローバル/入力 */
						objType.Items.Add( "GY" );	// グローバル/出力
						m_Tbl[ 131 ] = "GY";	/* グローバル/出力 */
						objType.Items.Add( "C" );	// 内部Ｃ接点リレー
						m_Tbl[ 132 ] = "C";	/* 内部Ｃ接点リレー */
						objType.Items.Add( "SP" );	// 特殊リレー
						m_Tbl[ 133 ] = "SP";	/* 特殊リレー */
						objType.Items.Add( "T" );	// タイマー
						m_Tbl[ 224 ] = "T";	/* タイマー */
						objType.Items.Add( "CT" );	// カウンター
						m_Tbl[ 225 ] =  "CT";	/* カウンター */
						objType.Items.Add( "S" );	// ステージ
						m_Tbl[ 4 ] =  "S";	/* ステージ */
						objType.Items.Add( "V" );	// Ｖメモリ
						m_Tbl[ 0 ] = "V";	/* PLCメモリ */
						m_Tbl[ 1 ] = "V";	/* SP */
						m_Tbl[ 2 ] = "V";	/* 書き込みステータス */
						m_Tbl[ 3 ] = "V";
					}
					else if( usModel == 3 )
					{	// DCM
						objType.Items.Add( "..." );	// 入力/出力
						m_Tbl[ 128 ] = "...";	/* 入力/出力 */
						objType.Items.Add( "V" );	// Ｖメモリ
						m_Tbl[ 0 ] = "V";	/* PLCメモリ */
					}
					break;
				// Every model here adds one combo item, yet maps many keys to it. Keys 96 and 97
				// appear only in this group, so a lookup of them after another group's
				// initialization finds nothing.
				case "guiworddevice":
					this.ControlShow("BtnSep", false );
					if( usModel == 0 )
					{	// DL05
						objType.Items.Add( "R" );	// デバイスレジスタ
						m_Tbl[ 128 ] = "R";	/* 特殊/入力 */
						m_Tbl[ 129 ] = "R";	/* 特殊/出力 */
						m_Tbl[ 130 ] = "R";	/* グローバル/入力 */
						m_Tbl[ 131 ] = "R";	/* グローバル/出力 */
						m_Tbl[ 132 ] = "R";	/* 内部Ｒリレー */
						m_Tbl[ 133 ] = "R";	/* 特殊リレー */
						m_Tbl[ 224 ] = "R";	/* タイマー */
						m_Tbl[ 225 ] =  "R";	/* カウンター */
						m_Tbl[ 4 ] =  "R";	/* ステージ */
						m_Tbl[ 96 ] = "R";
						m_Tbl[ 97 ] = "R";
						m_Tbl[ 0 ] = "R";	/* 通常 */
						m_Tbl[ 1 ] = "R";	/* SP */
						m_Tbl[ 2 ] = "R";	/* 書き込みステータス */
						m_Tbl[ 3 ] = "R";	/* PWMステータス */
					}
					else if( usModel == 1 )
					{
						objType.Items.Add( "R" );	// デバイスレジスタ
						// Models 1 and 3 share this smaller key set of 128, 96 and 0.
						m_Tbl[ 128 ] = "R";	/* 入力/出力 */
						m_Tbl[ 96 ] = "R";
						m_Tbl[ 0 ] = "R";	/* 通常 */
					}
					else if( usModel == 2 )
					{	// EAGLE
						objType.Items.Add( "V" );	// デバイスレジスタ
						m_Tbl[ 128 ] = "V";	/* 特殊/入力 */
						m_Tbl[ 129 ] = "V";	/* 特殊/出力 */
						m_Tbl[ 130 ] = "V";	/* グローバル/入力 */
						m_Tbl[ 131 ] = "V";	/* グローバル/出力 */
						m_Tbl[ 132 ] = "V";	/* 内部Ｃ接点リレー */
						m_Tbl[ 133 ] = "V";	/* 特殊リレー */
						m_Tbl[ 224 ] = "V";	/* タイマー */
						m_Tbl[ 225 ] = "V";	/* カウンター */
						m_Tbl[ 4 ] = "V";	/* ステージ */
						m_Tbl[ 96 ] = "V";
						m_Tbl[ 97 ] = "V";
						m_Tbl[ 0 ] = "V";	/* PLCメモリ */
						m_Tbl[ 1 ] = "V";	/* SP */
						m_Tbl[ 2 ] = "V";	/* 書き込みステータス */
						m_Tbl[ 3 ] = "V";
					}
					else if( usModel == 3 )
					{	// DCM
						objType.Items.Add( "V" );	// デバイスレジスタ
						m_Tbl[ 128 ] = "V";	/* 入力/出力 */
						m_Tbl[ 96 ] = "V";
						m_Tbl[ 0 ] = "V";	/* PLCメモリ */
					}
					break;
			}
		}
	}
}
