/*
 * Moves an object back and forth along x between the x positions of Tar1 and Tar2. It eases toward
 * one end and switches target near it. ScaleX is half the object's x scale, so the object's edges,
 * not its center, stop at the markers.
 */
using UnityEngine;

[System.Serializable]
public class MoveLeftRight : MonoBehaviour 
{
	public GameObject Tar1;
	public GameObject Tar2;
	
	public float ScaleX;
	
	public float Speed;
	
	public TargetMove TargetMoveSelect = TargetMove.Tam1;
	
	void Start () 
	{
		ScaleX = transform.localScale.x / 2;
		
		float StartX = Random.Range(Tar1.transform.position.x + ScaleX, Tar2.transform.position.x - ScaleX);
		
		Vector3 Position	= transform.position;
		Position.x = StartX;
		transform.position = Position;
		
		// Integer Random.Range excludes 3, giving 1 or 2, which match the TargetMove values, so
		// the starting direction is random.
		TargetMoveSelect = (TargetMove)Random.Range(1, 3);
	}
		
	void Update () 
	{
		ScaleX = transform.localScale.x / 2;
		
		if(TargetMoveSelect == TargetMove.Tam1)

		{
		float move = Mathf.Lerp(transform.position.x, Tar1.transform.position.x + ScaleX, Time.deltaTime * Speed);
		
		Vector3 Position	= transform.position;
		Position.x = move;
		transform.position = Position;
		}
		else

		{
		float move = Mathf.Lerp(transform.position.x, Tar2.transform.position.x - ScaleX, Time.deltaTime * Speed);
		
		Vector3 Position	= transform.position;
		Position.x = move;
		transform.position = Position;
		}
			

		// Lerp covers Time.deltaTime * Speed of the remaining gap each frame, so the object never
		// quite arrives and the 0.2 margin lets it turn. Example: with Tar1 at 0 and ScaleX 0.5,
		// it turns once x is 0.7 or less.
		if(!(transform.position.x > Tar1.transform.position.x + ScaleX + 0.2f))
		TargetMoveSelect = TargetMove.Tam2;
		if(!(transform.position.x < Tar2.transform.position.x - ScaleX - 0.2f))
		TargetMoveSelect = TargetMove.Tam1;
	}
}

[System.Serializable]
public enum TargetMove : int {
    Tam1 = 1,
    Tam2 = 2,
}
