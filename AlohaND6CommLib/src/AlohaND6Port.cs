/*
 * An empty class: its constructor does nothing and it holds no state.
 */
namespace AlohaND6CommLib
{
	public class AlohaND6Port
	{
		public AlohaND6Port()
		{
		}
	}
}
