/*
 * Cycles a follow camera through three distance and height presets, on click and, in the Windows
 * or macOS editor, on the C key. Start builds the preset list, and it must run before any cycling
 * because it creates the list. The first preset copies the camera's starting values so cycling
 * returns to them.
 */
using UnityEngine;
using System.Collections;

public class BtnCamera : MonoBehaviour
{
	public CamSmoothFollow camera;
	
	private int currentCameraSetIndex = 0;
	private ArrayList cameraSetList;
	
	void Start()
	{
		addCameraSets();
	}
	
	void OnClick()
	{
		setNextCameraSet();
	}
	
	void Update()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(Input.GetKeyDown("c"))
			{
				setNextCameraSet();
			}
		}
		
	}
	
	void addCameraSets()
	{
		cameraSetList = new ArrayList();
		
		CameraSet cs1 = new CameraSet();
		cs1.distance = camera.distance;
		cs1.height = camera.height;
		
		CameraSet cs2 = new CameraSet();
		cs2.distance = 12;
		cs2.height = 10;
		
		CameraSet cs3 = new CameraSet();
		cs3.distance = 17;
		cs3.height = 15;
		
		cameraSetList.Add(cs1);
		cameraSetList.Add(cs2);
		cameraSetList.Add(cs3);
	}
	
	/// <summary>
	/// The index starts at 0, the starting preset, so the first call jumps to the 12/10 preset.
	/// After the 17/15 preset the index reaches 3, equal to Count, and wraps to 0.
	/// </summary>
	void setNextCameraSet()
	{
		
		currentCameraSetIndex ++;
		if(currentCameraSetIndex >= cameraSetList.Count)
		{
			currentCameraSetIndex = 0;
		}
		CameraSet curr =(CameraSet)cameraSetList[currentCameraSetIndex];
		camera.distance = curr.distance;
		camera.height = curr.height;

	}
	
	public class CameraSet
	{
		public float distance;
		public float height;
	}
	
}
