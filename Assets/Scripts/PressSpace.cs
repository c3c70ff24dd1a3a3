using UnityEngine;

public class PressSpace : MonoBehaviour 
{
	public TextMesh tm;

    private static string iPhoneText = null;
    private static string standaloneText = "Press Space to continue";
    private static string BMText = "Press B to continue";

    void Start()
    {
        if( OptionsBase.Flags.BunnyMode )
        {
            tm.text = PressSpace.BMText;
        }
        else if( Application.isMobilePlatform )
        {
            if( PressSpace.iPhoneText == null )
            {
                if( LevelEditor.instance.CheckNeedIPhone4Controls() )
                {
                    PressSpace.iPhoneText = "Press Thumb-Pad to continue";
                }
                else
                {
                    PressSpace.iPhoneText = "Press Trigger to continue";
                }
            }

            tm.text = PressSpace.iPhoneText;
        }
        else
        {
            #if UNITY_EDITOR
            InputEmulator.OverrideTouchType overrideType = (InputEmulator.OverrideTouchType)PlayerPrefs.GetInt(PrefKeys.editorPlatformOverride);
            if( overrideType == InputEmulator.OverrideTouchType.iPhone3 )
            {
                tm.text = "Press Thumb-Pad to continue";
            }
            else  if( overrideType == InputEmulator.OverrideTouchType.iPhone4 )
            {
                tm.text = "Press Trigger to continue";
            }
            else
            {
                tm.text = PressSpace.standaloneText;
            }
            #else
            tm.text = PressSpace.standaloneText;
            #endif

        }

    }
}
