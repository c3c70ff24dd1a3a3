/*
 * Abstract base for the level-list components, linked to a GUIController through guiCtrl; callers
 * work through its abstract methods, which each subclass must supply. Draw, Darkness and Alpha are
 * write-only here and ignore the value unless a subclass overrides them.
 */
using UnityEngine;
using System.Collections.Generic;

// Base of the level lists.
public abstract class LevelList : MonoBehaviour
{
	public bool isShown;
	public GUIController guiCtrl;

	public virtual bool Draw
	{
		set
		{
		}
	}

	public virtual float Darkness
	{
		set
		{
		}
	}

	public virtual float Alpha
	{
		set
		{
		}
	}

	public abstract void ScrollToLevel(int bucketIdx, int levelIdx, bool selectLevel, bool playAudio);
	public abstract void ScrollToMoreLevels();
	public abstract void SetBuckets(List<Bucket> _buckets, bool smaller);
	public abstract void SnuggleChangeLevelNames();
	public abstract void ActivateInput();
	public abstract void RefreshLastMedalAchieved(int selectedBucketIdx, int selectedLevelIdx);
	public abstract void ShowGUI();
}
