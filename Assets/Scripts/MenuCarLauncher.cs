using Snuggle;
using UnityEngine;

public class MenuCarLauncher : MonoBehaviour
{

	//the car rigidbody
	public Rigidbody car;
	//how fast the car should go
	public float carForce;
	
	//the immigrant objects
	public Rigidbody[] immigrants;
	//how fast the objects should go
	public float immigrantForce;
	
	//the flag is journey complete
	public GameObject flag;
	
	private AudioClip[] passengerClips;
	
	//the jump sound
	public AudioClip truckJumpSound;
	
	public Camera cam;
	
	//how hard should the immigrant audio clips be?
	public AudioClips immigrantAudioClips;
	public AudioClips animalAudioClips;
	
	//the exhaust particles of the car
	public ParticleEmitter exhaustEmitter;
	
	private bool objectsRemoved = false;
	
	public static MenuCarLauncher singleton;
	
	private void Awake()
	{	
	}
	
	private void Start()
	{
	}
	
	private void OnDestroy()
	{
	}
	
	void SnuggleEventHandler()
	{
	}
	
	public void RemoveObjects()
	{
	}
}
