using UnityEngine;

/// <summary>
/// Animator state hook that forwards this state's enter, update and exit to the Basic_anim on the
/// animator's object.
/// </summary>
public class start : StateMachineBehaviour
{

    public Basic_anim action;

    public float after;

    public Basic_anim.Imake iam;

    public string call_start = "";

    public string call_update = "";

    public string call_end = "";

    public string choice;

    public int rand;

    public Basic_anim.EMenuMode make_start;
    public Basic_anim.EMenuMode make_update;
    public Basic_anim.EMenuMode make_exit;

    public bool resest_onetime;

    public bool canmove;

    public void Start()
    {

    }

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
            // The first callback caches Basic_anim, then runs the enter logic like any other.
            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
            }

            // The integer Random.Range excludes its upper bound, so Rand is 0 to rand inclusive.
            // rand 2 gives 0, 1 or 2.
            animator.SetFloat("Rand", Random.Range(0, rand + 1));

            // make is set before the start action is invoked.
            action.make = iam.ToString();

            // Method names come from the enum value names, so they must match methods on
            // Basic_anim. A delay of 0 still defers the call.
            action.Invoke(make_start.ToString(), 0);

            if (resest_onetime)
            {
                action.onetime = false;
            }


            action.Every_Start();

            Debug.Log("OnSTate " + make_start.ToString());
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
                return;
            }
            // Runs every frame while the state is active.
            action.change_action(make_update.ToString());

            action.Every_Update();

            // can_move is rewritten every frame from this state's setting.
            action.can_move = canmove;

        Debug.Log("move" + canmove);
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
                return;
            }
            action.Invoke(make_exit.ToString(), 0);

            action.Every_End();
    }

    // OnStateMove is called right after Animator.OnAnimatorMove(). Code that processes and affects root motion should be implemented here
    override public void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
                return;
            }
    }

    // OnStateIK is called right after Animator.OnAnimatorIK(). Code that sets up animation IK (inverse kinematics) should be implemented here.
    override public void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
                return;
            }
    }

    // OnStateMachineEnter is called when entering a statemachine via its Entry Node
    override public void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
    {

            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
            }

            action.OnStateMachineEnter(animator, stateMachinePathHash);
        
    }

    // OnStateMachineExit is called when exiting a statemachine via its Exit Node
    override public void OnStateMachineExit(Animator animator, int stateMachinePathHash)
    {

            if (action == null)
            {

                action = animator.gameObject.GetComponent<Basic_anim>();
                return;
            }
    }
}
