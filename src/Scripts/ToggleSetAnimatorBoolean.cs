/*
 * Passes a toggle's value to a named boolean parameter on the assigned Animator.
 */
using UnityEngine;

namespace HeathenEngineering.UX.Samples
{
    public class ToggleSetAnimatorBoolean : MonoBehaviour
    {
        public Animator animator;
        public string booleanName;

        public void SetBoolean(bool value)
        {
            animator.SetBool(booleanName, value);
        }
    }
}
