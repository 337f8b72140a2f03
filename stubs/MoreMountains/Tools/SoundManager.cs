// Stand-in for the framework's SoundManager: plays sound effects at a place.
using System.Collections;
using UnityEngine;

namespace MoreMountains.Tools
{
	public class SoundManager : PersistentSingleton<SoundManager>
	{
		/// <summary>
		/// Plays the clip on a new audio source at the location; it is removed when the clip ends,
		/// unless it loops.
		/// </summary>
		public virtual AudioSource PlaySound(AudioClip sfx, Vector3 location, bool loop = false)
		{
			var host = new GameObject("TempAudio");
			host.transform.position = location;
			AudioSource audioSource = host.AddComponent<AudioSource>();
			audioSource.clip = sfx;
			audioSource.loop = loop;
			audioSource.Play();
			if (!loop)
			{
				StartCoroutine(RemoveWhenDone(host, sfx.length));
			}
			return audioSource;
		}

		IEnumerator RemoveWhenDone(GameObject host, float length)
		{
			yield return new WaitForSeconds(length);
			Destroy(host);
		}
	}
}
