/*
 * Acts as the factory for this driver's editing controls. NewGUI picks a control class from the
 * group name, then hands it the driver's APIs and the group. GetPropertySummary builds a
 * short-lived control through NewGUI only to read its summary. GetPropertyName and
 * GetPropertyMakerName read display strings from the "<namespace>.String" resources in the
 * executing assembly.
 */
using System;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.KOY_CSIO
{
	/// <summary>
	/// DriverPropertyクラスの簡単な説明
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		/// <summary>
		/// ドライバGUI新規作成
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Group">グループ名</param>
		/// <returns>ハンドル。NULLはエラー</returns>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			// An unrecognized group leaves this null, so callers get null. The three device groups
			// all produce a DeviceControl and are told apart only by the Group set below.
			BradeVel.BaseClasses.EditDriver.IDriverControl objGUI = null;
			// グループ名によりGUIの分類を行う。

			if( Group == "guiportsio" )
				objGUI = new PortControl();
			else if( Group == "guimachinesio" )
				objGUI = new MachineControl();
			else if( Group == "guibitdevice" )
				objGUI = new DeviceControl();
			else if( Group == "guiworddevice" )
				objGUI = new DeviceControl();
			else if( Group == "guidsystemdevice" )
				objGUI = new DeviceControl();
			// The casts below require every created control to be a DriverControl; one that is not
			// would throw InvalidCastException.
			if( objGUI == null )
				return null;
			((BradeVel.BaseClasses.EditDriver.DriverControl)objGUI).DriverAPIs = this.DriverAPIs(DriverID);
			((BradeVel.BaseClasses.EditDriver.DriverControl)objGUI).Group = Group;
			return objGUI;
		}

		/// <summary>
		/// プロパティ ドライバ依頼
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Key">キー。</param>
		/// <returns>0x00000000：なし</returns>
		public override uint InQuiry(uint DriverID, string Key)
		{
			// Adds no driver-specific keys and defers entirely to the base answer.
			return base.InQuiry( DriverID , Key );
		}


		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			object			objResult;
			DriverControl	objGUI=null;
			// Only these two keys have summaries. Any other key leaves objGUI null and returns
			// null.
			switch( strKey )
			{
				case "[node,summary]":
					objGUI = NewGUI(DriverID,"guimachinesio") as DriverControl;
					break;
				case "[sio,summary]":
					objGUI = NewGUI(DriverID,"guiportsio") as DriverControl;
					break;
			}
			if( objGUI == null )
				return null;
			objResult = objGUI.GetSummary();
			// The control exists only to produce this summary, so it is disposed before the result
			// is returned.
			objGUI.Dispose();
			return objResult;
		}

		public override object GetPropertyName(uint DriverID)
		{
			// The resource base name comes from the namespace, here
			// "BradeVel.Drivers.KOY_CSIO.String", so renaming the namespace breaks every lookup.
			string strBaseName = string.Format("{0}.String",this.GetType().Namespace);
			System.Resources.ResourceManager rm = 
				new System.Resources.ResourceManager
				( strBaseName, System.Reflection.Assembly.GetExecutingAssembly()
					);
			// 文字列の取得 
			return rm.GetString( "Name" );
		}

		/// <summary>
		/// Uses the same base name as GetPropertyName. GetString returns null when the resources
		/// have no "MakerName" entry.
		/// </summary>
		public override object GetPropertyMakerName(uint DriverID)
		{
			string strBaseName = string.Format("{0}.String",this.GetType().Namespace);
			System.Resources.ResourceManager rm = 
				new System.Resources.ResourceManager
				( strBaseName, System.Reflection.Assembly.GetExecutingAssembly()
				);
			// 文字列の取得 
			return rm.GetString( "MakerName" );
		}
	}
}
