// Stand-in for the editor's base library BradeVel.BaseClasses.EditDriver, which can't be had here.
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A settings page as the editor sees it.
	/// </summary>
	public interface IDriverControl
	{
		uint DoDataExchange(bool bSave);
	}
}
