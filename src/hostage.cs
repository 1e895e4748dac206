/*
 * Drives a captive NPC. After enough Rescue_hostage calls it runs to Target on the NavMesh, and it
 * idles and stops once within 1 unit of Target. Die plays the death animation and, if a manager
 * was found, opens game over 2 s later.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Characters.FirstPerson;

public class Hostage : MonoBehaviour
{
    /// <summary>
    /// The number of Rescue_hostage calls needed; with 2, the second call frees the hostage.
    /// </summary>
    public int RescueAfterKillEnemies=2;
   private NavMeshAgent agent;
    public Transform Target, Player;
    private Animator anim;
    private bool isDead;
    private GP_manager Ob_GPmanager;
    private float playerDistance, TargetDistance;
    /// <summary>
    /// A one-shot command read by Update. "Fredom" and "ReachToTargetPosition" each act for one
    /// frame, then fall back to "default", while the agent keeps its destination.
    /// </summary>
    private string behavior="default";
    private int KillEnemies;
    private void Start () 
	{
		 agent = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
        // When is_apply_change is false, no manager is found and the hostage's death never opens
        // game over.
        if (PlayerPref.is_apply_change)
        {
            Ob_GPmanager = GameObject.Find("GP_Manager").GetComponent<GP_manager>();
        }
        anim.SetLayerWeight(1,1f);
	}

	// Update is called once per frame
	void Update () 
	{
		if (isDead)
			return;

		playerDistance = Vector3.Distance (Player.transform.position, transform.position);
		TargetDistance = Vector3.Distance (Target.transform.position, transform.position);

        // Checked every frame, so the idle-and-stop branch runs again on each frame the hostage
        // stands near Target.
        if(TargetDistance <=1f)
        {
            behavior = "ReachToTargetPosition";
        }
        switch(behavior)
        {
            case "default":
                break;
            case "Fredom":
                agent.destination = Target.transform.position;
                if (!anim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
                {
                    anim.Play("Run");
                }
                behavior = "default";
                break;
            case "ReachToTargetPosition":
                if (!anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
                {
                    anim.Play("Idle");
                }
                behavior = "default";
                agent.Stop();
                break;
        }
    } 

	public void Rescue_hostage(){
        Debug.Log("Rescue Hostage");
        KillEnemies++;
        if (KillEnemies>= RescueAfterKillEnemies)
        {           
            behavior = "Fredom";
        }
    }

	public void Die()
	{
        Debug.Log("Die Hostage");
        // Repeat calls are ignored, and the object is removed 10 s after death.
        if (isDead)
			return;
		
		isDead = true;
		agent.Stop ();
		anim.Play ("Death");
		Destroy (gameObject, 10);
		Invoke("ShowWindowGameover",2f);

	}
	public void ShowWindowGameover (){
		if (Ob_GPmanager != null ){
			Ob_GPmanager.GameOver();
		}
	}
}
