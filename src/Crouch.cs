/*
 * Toggles a crouch on the C key by halving the CharacterController height, lowering its center and
 * cross-fading camera clips. The static crouching flag is copied into CharacterMotor.isCrouch
 * every frame and is read by other scripts. While crouched, an upward ray sets Can, which stops
 * the player from standing up under an obstacle.
 */
using UnityEngine;

[System.Serializable]
public class Crouch : MonoBehaviour
{
	float crouchHeight; 
	float standardHeight;
	public static bool crouching;
	
	CharacterController controller;

	public GameObject mainCamera;
	
	public bool Can = true;
	
	public bool Doo;
	
	public RaycastHit hit;
	
	void Start()
	{
		// Сделаем переменной скрипт контроллера
		controller = GetComponent<CharacterController>();
		
		// Запомним 2 коэффициента высоты
		standardHeight = controller.height;
		// Example: a height of 2 becomes 1, and with the center moved to -0.5 the bottom stays at
		// -1, so the capsule shrinks from the top.
		crouchHeight = controller.height / 2;
			
		crouching = false;
	}
	
	void Update()
	{
		CharacterMotor.isCrouch = crouching;
		
		if(CharacterMotor.isCrouch == true)
		{
			if(Physics.Raycast(transform.position, Vector3.up, out hit, 1))
			if(hit.collider.gameObject)
			Can = false;
			else
			Can = true;
			else
			Can = true;
		}
		
		if(Can == true)
		if(Input.GetKeyDown("c"))

		if(crouching)
		{
			// Высоту устанавливаем ту же
			controller.height = standardHeight;
			controller.center = new Vector3(0, 0, 0);
			mainCamera.GetComponent<Animation>().CrossFade("CrOff");
			crouching = false;
		}
		// Иначе, если флаг отключен
		else if(!crouching) crouch();
	}

	public void crouch()
	{
		if(Can == true)
		{
		controller.height = crouchHeight;
		controller.center = new Vector3(0, -0.5f, 0);
		
		mainCamera.GetComponent<Animation>().CrossFade("CrOn");
		crouching = true;
		}
	}
}
