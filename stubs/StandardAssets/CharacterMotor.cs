// Stand-in for the Standard Assets character motor, written from its callers in this game: it walks, runs, crouches,
// jumps and falls the CharacterController on its object, and holds the game's three shared flags.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public static bool isAim;
	public static bool isRun;
	public static bool isCrouch;

	public bool grounded = true;
	public float WalkSpeed = 3;
	public float JumpSpeed = 4;
	public float Gravity = 10;
	float fallSpeed;

	void Update()
	{
		var speed = WalkSpeed * (isRun ? 2 : isCrouch ? 0.5f : 1);
		var walk = (transform.forward * Input.GetAxis("Vertical") + transform.right * Input.GetAxis("Horizontal")) * speed;
		if (grounded && !isCrouch && Input.GetKeyDown(KeyCode.Space))
			fallSpeed = -JumpSpeed;
		fallSpeed += Gravity * Time.deltaTime;
		var controller = GetComponent<CharacterController>();
		controller.Move((walk + Vector3.down * fallSpeed) * Time.deltaTime);
		grounded = controller.isGrounded;
		if (grounded)
			fallSpeed = 0;
	}
}
