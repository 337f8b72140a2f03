// Stand-in for the infinite-runner framework's CharacterSelectorManager: the character picked in a menu.
using MoreMountains.Tools;

namespace MoreMountains.InfiniteRunnerEngine
{
	public class CharacterSelectorManager : PersistentSingleton<CharacterSelectorManager>
	{
		/// the character chosen in a selector, null unless one was
		public PlayableCharacter StoredCharacter;
	}
}
