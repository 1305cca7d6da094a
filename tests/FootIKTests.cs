/*
 * Runs Program.Scene with the stub engine and checks the IK goals FOOTIK writes for grounded and
 * unreachable feet.
 */
using UnityEngine;
using Xunit;

namespace DestinyScript1
{
    public class FootIKTests
    {
        [Fact]
        public void PinsEachFootWithItsOwnWeights()
        {
            var animator = Program.Scene(new FOOTIK { leftFootPosWeight = 0.4f, leftFootRotWeight = 0.3f, rightFootPosWeight = 0.2f, rightFootRotWeight = 0.1f });
            // On the slope, z = 0.4 gives y = 0.3, plus the 0.1 offset, so y = 0.40; (0, 0.48,
            // 0.64) is (0, 0, 1) projected onto that slope.
            Assert.Equal("((-0.10, 0.10, -0.20), Quaternion { forward = (0.00, 0.00, 1.00), up = (0.00, 1.00, 0.00) }, 0.4, 0.3)"
                + "((0.10, 0.40, 0.40), Quaternion { forward = (0.00, 0.48, 0.64), up = (0.00, 0.80, -0.60) }, 0.2, 0.1)", $"{animator.ik[0]}{animator.ik[1]}");
        }

        [Fact]
        public void LetsGoOfAFootWithNoGroundInReach()
        {
            var footIK = new FOOTIK();
            var animator = Program.Scene(footIK);
            // This plane is on layer 9, outside the mask, so it cannot catch the lowered foot.
            Physics.ground.Add((new(0, -2, 0), Vector3.up, 9));
            animator.ik[0].position = new(0, -1.5f, 0);
            footIK.SendMessage("OnAnimatorIK", 0);
            Assert.Equal((0f, 1f), (animator.ik[0].positionWeight, animator.ik[1].positionWeight));
        }
    }
}
