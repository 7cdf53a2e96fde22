// Stand-in for the Unity engine: the built-in components and the engine's static services. Input,
// Time and the platform are values that the host sets; only the members that the game's scripts and
// the example's host call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public Collision(Transform transform)
		{
			this.transform = transform;
		}

		/// <summary>
		/// The object that was hit.
		/// </summary>
		public Transform transform { get; private set; }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	/// <summary>
	/// Plays until stopped; there is no sound card behind it.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		/// <summary>
		/// Host side: the scene that LoadLevel asked for, loaded by the host at the end of the
		/// frame; -1 when none was asked for.
		/// </summary>
		public static int requestedLevel = -1;

		public static void LoadLevel(int index)
		{
			requestedLevel = index;
		}
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>
		/// The device's tilt, set by the host.
		/// </summary>
		public static Vector3 acceleration;

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		/// <summary>
		/// Host side: where a key or stick holds an axis, from -1 to 1.
		/// </summary>
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	/// <summary>
	/// Kept for the life of the process; a missing key, or one of the other type, reads as 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	/// <summary>
	/// There is no physics engine behind the stand-in and its objects have no layers, so there is
	/// no collision between layers to turn off.
	/// </summary>
	public static class Physics
	{
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}

		/// <summary>
		/// Host side: how long the coroutine waits, in game time.
		/// </summary>
		public float seconds { get; private set; }
	}

	/// <summary>
	/// The leaderboard service is not rebuilt: each board keeps the best score reported to it.
	/// </summary>
	public static class Social
	{
		/// <summary>
		/// Host side: the best score that reached each board.
		/// </summary>
		public static readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, System.Action<bool> callback)
		{
			long best;
			if (!leaderboards.TryGetValue(board, out best) || score > best)
				leaderboards[board] = score;
			callback(true);
		}
	}
}
