// Stand-in for Unity's old multiplayer layer, UNet (UnityEngine.Networking): no network is opened.
// NetworkManager.AddPlayer does what UNet does when a client's player spawns; nothing is synced.
using System.Linq;

namespace UnityEngine.Networking
{
	public class NetworkBehaviour : MonoBehaviour
	{
		public bool isLocalPlayer { get; internal set; }

		public virtual void OnStartLocalPlayer()
		{
		}
	}

	public class NetworkManager : MonoBehaviour
	{
		/// <summary>
		/// Spawns the player object of a client: for the local client its scripts get isLocalPlayer
		/// and then OnStartLocalPlayer; for another client neither.
		/// </summary>
		public static void AddPlayer(GameObject player, bool localClient)
		{
			foreach (var behaviour in player.components.OfType<NetworkBehaviour>())
			{
				behaviour.isLocalPlayer = localClient;
				if (localClient)
				{
					behaviour.OnStartLocalPlayer();
				}
			}
		}
	}
}

namespace UnityEngine.Networking.Types
{
	public enum NetworkID : ulong
	{
		Invalid = ulong.MaxValue
	}
}
