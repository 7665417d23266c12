// Does the engine's part for the game's scripts: builds one scene of them on the engine stand-in in
// stubs/, runs its frames at 60 fps, sends the trigger messages and presses the canvas buttons, then
// prints what the scripts made of it.
using System;
using UnityEngine;

// Builds a bare GameObject at a world position. Every waypoint, station and actor below is made
// with it.
GameObject point(float x, float y, float z)
{
    var gameObject = new GameObject();
    gameObject.transform.position = new Vector3(x, y, z);
    return gameObject;
}

// The plane starts at x 120, just past airPoint1. The landing points run down to the ground at x
// 60 and 50 and climb again toward airPoint2.
var plane = point(120f, 30f, 0f).AddComponent<AirPlane>();
plane.audiosource = plane.gameObject.AddComponent<AudioSource>();
plane.airPoint1 = point(100f, 30f, 0f);
plane.landingPoint1 = point(80f, 10f, 0f);
plane.landingPoint2 = point(60f, 0f, 0f);
plane.landingPoint3 = point(50f, 0f, 0f);
plane.landingPoint4 = point(40f, 0f, 0f);
plane.landingPoint5 = point(20f, 5f, 0f);
plane.landingPoint6 = point(0f, 20f, 0f);
plane.airPoint2 = point(-20f, 30f, 0f);

// The car and station1 share (0, 0, 50). Station2 lies about 107.7 units away. At speed ×
// deltaTime, as the tests measure it, that is about 0.17 units a frame, or roughly 650 frames a
// ride.
var car = point(0f, 0f, 50f).AddComponent<CableCar>();
car.station1 = point(0f, 0f, 50f).transform;
car.station2 = point(0f, 40f, 150f).transform;
car.speed = 10f;
car.cableCarCanvas = new GameObject().AddComponent<Canvas>();
// The canvas starts hidden, so the final print shows whether OnTriggerStay showed it and
// OnTriggerExit hid it again.
car.cableCarCanvas.enabled = false;
car.deliverParent = new GameObject();
// The player and the crate stand at the car's position. The tags are what the car's trigger
// handlers tell them apart by.
var player = point(0f, 0f, 50f).AddComponent<Collider>();
player.gameObject.tag = "Player";
var crate = point(1f, 0f, 50f).AddComponent<Collider>();
crate.gameObject.tag = "deliveryItem";

var cameras = new GameObject().AddComponent<CamManager>();
cameras.cam = new GameObject();

var coin = point(5f, 0f, 5f).AddComponent<Coin>();
coin.coinManager = new GameObject().AddComponent<CoinManager>();
coin.truck = new GameObject().AddComponent<Truck>();
coin.truck.tingSound = coin.truck.gameObject.AddComponent<AudioSource>();

// Time.deltaTime is static and shared by every script. 1200 frames of 1/60 s make 20 seconds of
// game time.
Time.deltaTime = 1f / 60f;
for (int frame = 1; frame <= 1200; frame++)
{
    if (frame == 10)
    {
        // The crate boards first, then the player's stay shows the canvas, and only then is the
        // car started.
        car.gameObject.SendMessage("OnTriggerEnter", crate);
        car.gameObject.SendMessage("OnTriggerStay", player);
        car.startCar();
    }
    // This runs on frames 400, 800 and 1200, so the camera position moves three steps through its
    // cycle.
    if (frame % 400 == 0)
    {
        cameras.changeCamera();
    }
    plane.gameObject.SendMessage("Update");
    car.gameObject.SendMessage("Update");
    coin.gameObject.SendMessage("Update");
    // Prints on frame 30, every 200th frame and frame 1080.
    if (frame == 30 || frame % 200 == 0 || frame == 1080)
    {
        Console.WriteLine("frame " + frame + ": plane at " + plane.transform.position + ", engine volume " + plane.audiosource.volume
            + "; cable car at " + car.transform.position + ", station " + car.currentStation + "; camera position " + cameras.currentPos);
    }
}
// The exits come after the loop. As the tests show, the player is unparented, the crate moves
// under deliverParent and the canvas is hidden.
car.gameObject.SendMessage("OnTriggerExit", player);
car.gameObject.SendMessage("OnTriggerExit", crate);
Console.WriteLine("player at the root: " + (player.transform.parent == null) + ", crate under deliverParent: "
    + (crate.transform.parent == car.deliverParent.transform) + ", canvas shows: " + car.cableCarCanvas.enabled);
Console.WriteLine("coin turned " + coin.transform.eulerAngles.z + " degrees");
coin.gameObject.SendMessage("OnTriggerEnter", player);
Console.WriteLine("coins: " + coin.coinManager.coins + ", ting played: " + coin.truck.tingSound.isPlaying + ", coin left: " + (bool)coin.gameObject);
