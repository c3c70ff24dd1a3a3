using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#if UNITY_IOS || UNITY_ANDROID
using EveryplayGenerated;
#endif

public class EveryplayRecorder : MonoBehaviour {

	private static bool recordingDone;

	public static EveryplayRecorder singleton;

	private static bool recording = false;

	void Awake(){

		singleton = this;

		#if UNITY_IOS || UNITY_ANDROID
		_Everyplay.ReadyForRecording(_Everyplay.IsEveryplayAvailable());
		#endif
	}

	public void StartRecording(){

		#if UNITY_IOS || UNITY_ANDROID
		if(_Everyplay.IsRecording() == false && _Everyplay.IsRecordingSupported() && !recording){
			_Everyplay.StartRecording();
			recording = true;
			recordingDone = false;
		}
		#endif
	}
	
	public void PauseRecording(){

		#if UNITY_IOS || UNITY_ANDROID
		if(_Everyplay.IsRecording() && _Everyplay.IsRecordingSupported()){
			_Everyplay.PauseRecording();
		}
		#endif
	}
	
	public void UnpauseRecording(){

		#if UNITY_IOS || UNITY_ANDROID
		if(_Everyplay.IsRecording() && _Everyplay.IsRecordingSupported() && recording){
		}
		#endif
	}

	public void StopRecording(){

		#if UNITY_IOS || UNITY_ANDROID
		if(_Everyplay.IsRecording() && _Everyplay.IsRecordingSupported()){
			_Everyplay.StopRecording();
			recording = false;
			recordingDone = true;
		}
		#endif
	}

	public void PlayLastRecording(){

		#if UNITY_IOS || UNITY_ANDROID
		if(!_Everyplay.IsRecording() && _Everyplay.IsRecordingSupported() && _Everyplay.IsRecordingAvailable() && recordingDone){
			_Everyplay.PlayLastRecording();
			StartCoroutine(DestroyMetadata());
		}else if(!_Everyplay.IsRecordingAvailable() || !recordingDone){
			Debug.Log ("everyplay - no recording available");
			OpenEveryplay();
		}
		#endif
	}

	IEnumerator DestroyMetadata(){
		yield return new WaitForEndOfFrame();
		#if UNITY_IOS || UNITY_ANDROID
		_Everyplay.MetadataSet("ixmetra_native", null);
		_Everyplay.MetadataSet("ixmetra", null);
		#endif
	}

	public void AddMetadataDict(Dictionary<string, object> videoMetadata){

		#if UNITY_IOS || UNITY_ANDROID
		_Everyplay.MetadataSet("ixmetra", videoMetadata);
		#endif
	}

	public void OpenEveryplay(){
		#if UNITY_IOS || UNITY_ANDROID
		_Everyplay.ShowSharingModal();
		#endif
	}
}
