/*
 * Declares an empty public interface with no members.
 */
namespace RENVOTIX
{
	public interface IService
	{
	}
}
