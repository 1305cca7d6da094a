// The start: does the engine's part for FOOTIK and prints each foot's IK goal.
using UnityEngine;

namespace DestinyScript1
{
    public static class Program
    {
        public static Animator Scene(FOOTIK footIK)
        {
            // Two planes through the origin, both on layer 8: a level floor and a slope whose
            // normal (0, 0.8, -0.6) gives y = 0.75z.
            Physics.ground = new() { (default, Vector3.up, 8), (default, new(0, 0.8f, -0.6f), 8) };
            footIK._mask = new(1 << 8);
            footIK.footOffset = new(0, 0.1f, 0);
            var animator = new Animator { ik = [(new(-0.1f, 0.05f, -0.2f), default, 0, 0), (new(0.1f, 0.2f, 0.4f), default, 0, 0)] };
            footIK.components.Add(animator);
            // Start is sent before OnAnimatorIK, the order Unity uses, and only after the animator
            // is in components, where GetComponent searches.
            footIK.SendMessage("Start");
            footIK.SendMessage("OnAnimatorIK", 0);
            return animator;
        }

        static void Main()
        {
            var animator = Scene(new FOOTIK());
            Console.WriteLine($"LeftFoot: {animator.ik[0]}\nRightFoot: {animator.ik[1]}");
        }
    }
}
