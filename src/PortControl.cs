/*
 * Configures the shared serial-port settings control for this driver. The constructor replaces the
 * speed list, disables the data-length panel and the XON/XOFF option, hides the station fields,
 * and moves the default button to the bottom-right corner. DoDataExchange binds each radio button,
 * combo box and number field to a "[sio]" key, loading or saving depending on bSave.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BradeVel.Drivers.KOY_CSIO
{
	/// <summary>
	/// PortControl の概要の説明です。
	/// </summary>
	public class PortControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		private System.ComponentModel.IContainer components;

		public PortControl()
		{
			// この呼び出しは、Windows フォームデザイナで必要です。
			InitializeComponent();

			// The order of these speeds must match the code array in DoDataExchange, position for
			// position. For example, "9600" at index 2 pairs with "0096".
			ComboBox cb = (ComboBox)ControlGet("cbSpeed");
			cb.Items.Clear();
			cb.Items.AddRange( new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200"} );

			// Only the 8-bit length radio is exchanged later, so the length choices stay fixed.
			this.ControlEnable("panel2",false);
			this.ControlEnable("lbLength",false);
			this.ControlEnable("rdFlowXONXOFF",false);
			// Default位置
			this.ControlShow("lbStation",false);
			// Hidden, yet udStation is still exchanged under "[sio],station" in DoDataExchange.
			this.ControlShow("udStation",false);
			Button bnDefault = (Button)ControlGet("bnDefault");
			// Aligns the button with the control's bottom-right edge. For example, a 400x300
			// control and a 75x23 button give (325, 277).
			bnDefault.Location = new Point( this.Size.Width-bnDefault.Size.Width, this.Size.Height-bnDefault.Size.Height);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		/// <summary>
		/// プロパティ DDXによるデータ交換
		/// </summary>
		/// <param name="bSave">True：保存、False：ロード</param>
		/// <returns>0x00000000：なし、0x80000000：エラー</returns>
		public override uint DoDataExchange(bool bSave)
		{
			// The three interface radios share one key and store distinct codes 1, 2 and 4.
			DDX_Radio(bSave,"rdRS232c",string.Format("[sio],{0}","siotype"),"1");
			DDX_Radio(bSave,"rdRS422_2",string.Format("[sio],{0}","siotype"),"2");
			DDX_Radio(bSave,"rdRS422_4",string.Format("[sio],{0}","siotype"),"4");

			DDX_Combo(bSave,"cbSpeed",string.Format("[sio],{0}","speed"),
				new string[] { "0024","0048","0096",
								  "0192","0384","0576",
								  "1152"});

			// Only the 8-bit radio is bound, to code "2", which matches the disabled length
			// choice.
			DDX_Radio(bSave,"rdLength8",string.Format("[sio],{0}","length"),"2");
			DDX_Radio(bSave,"rdParityNone",string.Format("[sio],{0}","parity"),"1");
			DDX_Radio(bSave,"rdParityEven",string.Format("[sio],{0}","parity"),"2");
			DDX_Radio(bSave,"rdParityOdd",string.Format("[sio],{0}","parity"),"4");
			DDX_Radio(bSave,"rdStop1",string.Format("[sio],{0}","stop"),"1");
			DDX_Radio(bSave,"rdStop2",string.Format("[sio],{0}","stop"),"2");
			DDX_Radio(bSave,"rdFlowNone",string.Format("[sio],{0}","flow"),"1");
			// Flow control binds only "none" (1) and rdFlowEr (4). rdFlowXONXOFF, disabled in the
			// constructor, has no code.
			DDX_Radio(bSave,"rdFlowEr",string.Format("[sio],{0}","flow"),"4");
			DDX_Text(bSave,"udTimeout",string.Format("[sio],{0}","timeout"));
			DDX_Text(bSave,"udRetry",string.Format("[sio],{0}","retry"));
			DDX_Text(bSave,"udTxWait",string.Format("[sio],{0}","txwait"));
			DDX_Text(bSave,"udStation",string.Format("[sio],{0}","station"));
		// Always reports success; no binding's outcome is checked.
		return 0;
		}
		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortControl));
			// 
			// PortControl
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
			this.Name = "PortControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion
	}
}
