/*
 * Plants each foot on the ground during the animator's IK pass. Per foot, it casts a ray down from
 * above the animated foot; on a hit it moves the foot to the hit point plus an offset and tilts it
 * to the surface. Start must cache the Animator before the IK callback runs.
 */
using UnityEngine;

namespace DestinyScript1
{
    public class FOOTIK : MonoBehaviour
    {
        /// <summary>
        /// Only colliders on these layers count as ground for the foot rays.
        /// </summary>
        public LayerMask _mask;

        Animator animator;

        /// <summary>
        /// Added in world space to the hit point; for example, (0, 0.1, 0) lifts the foot 0.1 units
        /// above the surface.
        /// </summary>
        public Vector3 footOffset;

        [Range(0.0f, 1.0f)]
        public float rightFootPosWeight = 1;

        [Range(0.0f, 1.0f)]
        public float rightFootRotWeight = 1;

        [Range(0.0f, 1.0f)]
        public float leftFootPosWeight = 1;

        [Range(0.0f, 1.0f)]
        public float leftFootRotWeight = 1;

        private void Start()
        {
            this.animator = this.GetComponent<Animator>();
        }

        private void OnAnimatorIK(int layerIndex)

        {
            // right foot IK
            Vector3 posR = this.animator.GetIKPosition(AvatarIKGoal.RightFoot);

            RaycastHit hitInfoR;
            // Starting one unit above the foot lets the ray catch ground slightly higher than the
            // animated foot.
            bool hitR = Physics.Raycast(posR + Vector3.up, Vector3.down, out hitInfoR, Mathf.Infinity, this._mask);

            // With no hit, the position weight drops to zero, so the animated foot position is
            // used.
            if (hitR)
            {
                this.animator.SetIKPositionWeight(AvatarIKGoal.RightFoot, this.rightFootPosWeight);
                this.animator.SetIKPosition(AvatarIKGoal.RightFoot, hitInfoR.point + footOffset);

                // The body's forward is flattened onto the surface to give the foot's forward, and
                // the surface normal becomes its up.
                Quaternion rotFeetR = Quaternion.LookRotation(Vector3.ProjectOnPlane(this.transform.forward, hitInfoR.normal), hitInfoR.normal);
                this.animator.SetIKRotationWeight(AvatarIKGoal.RightFoot, this.rightFootRotWeight);
                this.animator.SetIKRotation(AvatarIKGoal.RightFoot, rotFeetR);
            }

            else
                this.animator.SetIKPositionWeight(AvatarIKGoal.RightFoot, 0);


            // left foot IK
            Vector3 posL = this.animator.GetIKPosition(AvatarIKGoal.LeftFoot);

            RaycastHit hitInfoL;
            // Mirrors the right-foot steps, using the left-foot weights.
            bool hitL = Physics.Raycast(posL + Vector3.up, Vector3.down, out hitInfoL, Mathf.Infinity, this._mask);

            if (hitL)
            {
                this.animator.SetIKPositionWeight(AvatarIKGoal.LeftFoot, this.leftFootPosWeight);
                this.animator.SetIKPosition(AvatarIKGoal.LeftFoot, hitInfoL.point + footOffset);

                Quaternion rotFeetL = Quaternion.LookRotation(Vector3.ProjectOnPlane(this.transform.forward, hitInfoL.normal), hitInfoL.normal);
                this.animator.SetIKRotationWeight(AvatarIKGoal.LeftFoot, this.leftFootRotWeight);
                this.animator.SetIKRotation(AvatarIKGoal.LeftFoot, rotFeetL);
            }

            else
                this.animator.SetIKPositionWeight(AvatarIKGoal.LeftFoot, 0);
        }
    }
}
