// Stand-in for the maker's EddieGreen skin library, which is not to be had here: the skin's
// assembly type that Program registers and the SkinRegistration component that MainForm holds.
namespace DevExpress.UserSkins
{
	public class EddieGreenWinforms
	{
	}
}

public class SkinRegistration
{
}
