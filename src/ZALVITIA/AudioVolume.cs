//////////////////////////////////////////////////////////////////////
// 
// ZALVITIA_AudioVolume
//
// This script regulates this game object's audio source volume.
//
//////////////////////////////////////////////////////////////////////
using UnityEngine;

namespace ZALVITIA{
	public class AudioVolume : MonoBehaviour{
		
		/// <summary>
		/// Stays 0 when there is no AudioSource at Awake, so any later source added would be
		/// silenced by updateVolume.
		/// </summary>
		float m_initalVol;
		
		
		void Awake(){
			
			// Get the audio source initial volume
			if(GetComponent<AudioSource>()){
				m_initalVol = GetComponent<AudioSource>().volume;
			}
			
			// Update the audio source volume
			updateVolume();
		}
		

		/// <summary>
		/// Call again after the saved volume changes; Awake applies it only once.
		/// </summary>
		public void updateVolume(){
			
			if(GetComponent<AudioSource>()){				
				// Saved volume scales the inspector volume, e.g. 0.5 saved times 0.8 initial gives
				// 0.4; a missing key counts as 1.
				GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("AudioVolume", 1.0F) * m_initalVol;
			}
		}
	}
}
