// A stand-in for the racing kit that the bus menu hands the chosen car to: only what ChoiseCar uses.
using UnityEngine;

namespace RacingGameKit
{
	// Registers its car as a racer under RacerName.
	public class Racer_Register : MonoBehaviour
	{
		public string RacerName;
	}

	// What the menu hands on to the race: the car's prefab, which the race instantiates.
	public static class RaceManagerStaticData
	{
		public static GameObject SelectedCar;
	}

	public class RGKCar_Setup : MonoBehaviour { }
	public class RGKCar_Engine : MonoBehaviour { }
}
