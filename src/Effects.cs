/*
 * Shows the car skin picked in a selection menu and saves that pick in PlayerPrefs under "skinID".
 * On Awake and on each button pick, the saved index chooses a material, whose _Color tints the
 * object tagged CarColor. The same index chooses an effect prefab, which is spawned, given that
 * object through PSMeshRendererUpdater, and parented under it. GetPrefs reads three upgrade levels
 * and unlocks higher car buttons as any level passes a threshold.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Effects : MonoBehaviour {

	GameObject Car;
	public GameObject[] Prefabs;
	public Material[] Color;
	public Button[] carselect = new Button[5];
	public GameObject[] locks = new GameObject[5];
	GameObject carColor;
	private int skinID;
	GameObject currentInstance;
	int boost;
	int speed;
	int health;
	
	
	void Awake()
	{

		carColor = GameObject.FindGameObjectWithTag("CarColor");
		Car = GameObject.FindGameObjectWithTag("CarColor");

		// A missing key gives 0, so a first run uses the first prefab and material; skinID must be
		// set before SetCarColor reads it.
		skinID = PlayerPrefs.GetInt("skinID");
		SetCarColor();

		currentInstance = Instantiate(Prefabs[skinID], transform.position, new Quaternion()); // Instantiate the prefab
		PSMeshRendererUpdater MeshEffect = currentInstance.GetComponent<PSMeshRendererUpdater>(); // get our scripts reference
		MeshEffect.UpdateMeshEffect(Car);

		currentInstance.transform.parent = carColor.transform;
	}

	void Start () {
	
	}

	void Update () {
	
	}

	public void PickCar()
	{
		GameObject buttonPressed = EventSystem.current.currentSelectedGameObject;

		// Button names hold one-based numbers, so a button named "3" picks index 2; a non-numeric
		// name makes Convert throw.
		int pickedID = Convert.ToInt32(buttonPressed.name) - 1;
		PlayerPrefs.SetInt("skinID", pickedID);
		skinID = PlayerPrefs.GetInt("skinID");

		

		SetCarColor();

		// The old effect is destroyed first so only one prefab instance stays under the car.
		if (currentInstance!= null)
			Destroy(currentInstance);

		currentInstance = Instantiate(Prefabs[pickedID], transform.position, new Quaternion()); // Instantiate the prefab

		PSMeshRendererUpdater MeshEffect = currentInstance.GetComponent<PSMeshRendererUpdater>(); // get our scripts reference

		MeshEffect.UpdateMeshEffect(Car);

		currentInstance.transform.parent = carColor.transform; 


	}


    public void SetCarColor()
    {
		Color32 color1 = Color[skinID].GetColor ("_Color");

        // Both the base and the reflection color take the skin material's _Color.
        carColor.GetComponent<Renderer>().material.SetColor ("_Color", color1);
        carColor.GetComponent<Renderer>().material.SetColor ("_ReflectColor", color1);
    }

	private void ActiveCars ()
	{
		// Car 1 unlocks once any level exceeds 2, and cars 2 to 4 need more than 4, 6 and 8. For
		// example, boost 5 with speed and health 0 unlocks cars 1 and 2 only. Car 0 is never
		// locked here.
		if ((boost <= 2) && (speed <= 2) && (health <= 2)){
			carselect[1].interactable = false;
			locks[1].SetActive(true);
		}
		else{
			carselect[1].interactable = true;
			locks[1].SetActive(false);
		}

		if ((boost <= 4) && (speed <= 4) && (health <= 4)){
			carselect[2].interactable = false;
			locks[2].SetActive(true);
		}
		else{
			carselect[2].interactable = true;
			locks[2].SetActive(false);
		}

		if ((boost <= 6) && (speed <= 6) && (health <= 6)){
			carselect[3].interactable = false;
			locks[3].SetActive(true);
		}
		else{
			carselect[3].interactable = true;
			locks[3].SetActive(false);
		}

		if ((boost <= 8) && (speed <= 8) && (health <= 8)){
			carselect[4].interactable = false;
			locks[4].SetActive(true);
		}
		else{
			carselect[4].interactable = true;
			locks[4].SetActive(false);
		}
	}

	public void GetPrefs ()
	{
		// The levels are cached in fields so that ActiveCars, which runs only from here, sees
		// current values.
		boost = PlayerPrefs.GetInt("BoostUpgrade0");
		speed = PlayerPrefs.GetInt("SpeedUpgrade0");
		health = PlayerPrefs.GetInt("HealthUpgrade0");
		ActiveCars ();
	}





}
