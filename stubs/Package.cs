// Stand-in for the Pomelo network client's message package (no server here; the project calls none of its members).
namespace Pomelo.DotNetClient
{
	public partial class Package { }
}
