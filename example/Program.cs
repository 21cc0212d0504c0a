/*
 * Drives a car object by hand, without the engine's own update loop. It adds a rigid body, a wheel
 * joint and an Acceleration component, then sends Start, collision and 100 Update messages in a
 * fixed order. It then calls Accelerate and addUpAccelerate and prints the section's z angle, the
 * summed force and the motor state.
 */
using UnityEngine;

float forward = float.Parse(args[0]), up = float.Parse(args[1]);
GameObject car = new GameObject();
Rigidbody2D rig = car.AddComponent<Rigidbody2D>();
WheelJoint2D wheel = car.AddComponent<WheelJoint2D>();
Acceleration acceleration = car.AddComponent<Acceleration>();
Transform section = new Transform();
GameObject piece = new GameObject { tag = "Around" };
piece.transform.parent = section;
Collision2D hit = new Collision2D { gameObject = piece };
Collision2D next = new Collision2D { gameObject = new GameObject { tag = "Ground" } };

car.SendMessage("Start");
car.SendMessage("OnCollisionEnter2D", hit);
// At the stub's fixed deltaTime of 0.02, these 100 frames span 2 seconds.
for (int frame = 0; frame < 100; frame++)
{
    car.SendMessage("Update");
}
car.SendMessage("OnCollisionEnter2D", next);
car.SendMessage("OnCollisionExit2D", hit);
acceleration.Accelerate(forward, section.eulerAngles.z);
acceleration.addUpAccelerate(up);
car.SendMessage("OnCollisionExit2D", next);
acceleration.Accelerate(forward, 0);

System.Console.WriteLine($"section turned {section.eulerAngles.z:0.#} degrees");
System.Console.WriteLine($"force {rig.totalForce.x:0.#}, {rig.totalForce.y:0.#}, motor {(wheel.useMotor ? "on" : "off")}");
