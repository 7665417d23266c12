using UnityEngine;
using Xunit;

// Drives the game's scripts as the engine would: Update once a frame, trigger messages with a tagged Collider.
public class GameTests
{
    /// <summary>
    /// Places a bare GameObject at (x, y, 0), so all test geometry lies in one plane.
    /// </summary>
    static GameObject point(float x, float y)
    {
        var gameObject = new GameObject();
        gameObject.transform.position = new Vector3(x, y, 0f);
        return gameObject;
    }

    /// <summary>
    /// Gives a fresh object a Collider with the given tag, the only thing the trigger handlers look
    /// at.
    /// </summary>
    static Collider collider(string tag)
    {
        var other = new GameObject().AddComponent<Collider>();
        other.gameObject.tag = tag;
        return other;
    }

    [Fact]
    public void airPlaneFliesItsLoopAndWaitsOnTheGround()
    {
        // The plane starts 10 units past airPoint1 at the same height.
        var plane = point(110f, 20f).AddComponent<AirPlane>();
        plane.audiosource = plane.gameObject.AddComponent<AudioSource>();
        plane.airPoint1 = point(100f, 20f);
        plane.landingPoint1 = point(90f, 5f);
        plane.landingPoint2 = point(80f, 0f);
        plane.landingPoint3 = point(70f, 0f);
        plane.landingPoint4 = point(60f, 0f);
        plane.landingPoint5 = point(50f, 5f);
        plane.landingPoint6 = point(40f, 15f);
        plane.airPoint2 = point(30f, 20f);

        void update() => plane.gameObject.SendMessage("Update");
        bool at(GameObject target) => plane.transform.position == target.transform.position;
        // Each target must be reached within 100 updates, or the assert fails.
        void flyTo(params GameObject[] targets)
        {
            foreach (GameObject target in targets)
            {
                for (int frame = 0; frame < 100 && !at(target); frame++)
                {
                    update();
                }
                Assert.True(at(target));
            }
        }

        flyTo(plane.airPoint1, plane.landingPoint1, plane.landingPoint2);
        // For 1001 updates after landing at landingPoint2, the plane must stay put with its engine
        // at volume 0.
        for (int frame = 0; frame < 1001; frame++)
        {
            update();
            Assert.True(at(plane.landingPoint2));
            Assert.Equal(0f, plane.audiosource.volume);
        }
        // On the next update it leaves and the volume is back at 1, so the ground wait lasts more
        // than 1001 frames.
        update();
        Assert.False(at(plane.landingPoint2));
        Assert.Equal(1f, plane.audiosource.volume);
        flyTo(plane.landingPoint3, plane.landingPoint4, plane.landingPoint5, plane.landingPoint6, plane.airPoint2);
        // One update after airPoint2, the plane is back at airPoint1, which closes the loop.
        update();
        Assert.True(at(plane.airPoint1));
        // The second lap must wait at landingPoint2 in silence again.
        flyTo(plane.landingPoint1, plane.landingPoint2);
        update();
        Assert.True(at(plane.landingPoint2));
        Assert.Equal(0f, plane.audiosource.volume);
    }

    [Fact]
    public void cableCarTravelsBetweenStationsOnStart()
    {
        var car = point(0f, 0f).AddComponent<CableCar>();
        car.station1 = point(0f, 0f).transform;
        car.station2 = point(6f, 8f).transform;
        car.speed = 2f;
        // Speed 2 × deltaTime 0.5 gives 1 unit a frame, and station2 at (6, 8) is 10 units away.
        Time.deltaTime = 0.5f;

        // Without startCar, Update leaves the car at station1.
        car.gameObject.SendMessage("Update");
        Assert.True(car.transform.position == car.station1.position);

        // 10 units at speed × deltaTime = 1 a frame, then one frame to stop.
        int travel()
        {
            car.startCar();
            int frames = 0;
            // Counts updates until moving goes false, capped at 100 so a car that never stops
            // still ends the test.
            for (; frames < 100 && car.moving; frames++)
            {
                car.gameObject.SendMessage("Update");
            }
            return frames;
        }

        // The same 11 frames each way, and currentStation flips 1, 2, 1.
        Assert.Equal(11, travel());
        Assert.True(car.transform.position == car.station2.position);
        Assert.Equal(2, car.currentStation);
        Assert.Equal(11, travel());
        Assert.True(car.transform.position == car.station1.position);
        Assert.Equal(1, car.currentStation);
    }

    [Fact]
    public void cableCarCarriesThePlayerAndTheDeliveryItem()
    {
        // No stations are set, since only trigger handling is exercised.
        var car = new GameObject().AddComponent<CableCar>();
        car.cableCarCanvas = new GameObject().AddComponent<Canvas>();
        car.cableCarCanvas.enabled = false;
        car.deliverParent = new GameObject();
        var player = collider("Player");
        var item = collider("deliveryItem");
        var other = collider("Untagged");

        car.gameObject.SendMessage("OnTriggerEnter", player);
        car.gameObject.SendMessage("OnTriggerEnter", item);
        car.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.Same(car.transform, player.transform.parent);
        Assert.Same(car.transform, item.transform.parent);
        // An untagged collider is left unparented.
        Assert.Null(other.transform.parent);

        car.gameObject.SendMessage("OnTriggerStay", player);
        Assert.True(car.cableCarCanvas.enabled);

        car.gameObject.SendMessage("OnTriggerExit", player);
        car.gameObject.SendMessage("OnTriggerExit", item);
        Assert.Null(player.transform.parent);
        Assert.False(car.cableCarCanvas.enabled);
        // The item stays carried until it exits, and then goes under deliverParent rather than
        // back to the root.
        Assert.Same(car.deliverParent.transform, item.transform.parent);
    }

    [Fact]
    public void camManagerCyclesItsFourPositions()
    {
        var cameras = new GameObject().AddComponent<CamManager>();
        foreach (int next in new[] { 2, 3, 4, 1 })
        {
            cameras.changeCamera();
            Assert.Equal(next, cameras.currentPos);
        }
        // Out of the 1 to 4 range, a position is left as it is.
        cameras.currentPos = 5;
        cameras.changeCamera();
        Assert.Equal(5, cameras.currentPos);
    }

    [Fact]
    public void coinSpinsAndIsCollectedByThePlayerAlone()
    {
        var coin = new GameObject().AddComponent<Coin>();
        coin.coinManager = new GameObject().AddComponent<CoinManager>();
        coin.truck = new GameObject().AddComponent<Truck>();
        coin.truck.tingSound = coin.truck.gameObject.AddComponent<AudioSource>();
        // With deltaTime 0.5, one Update turns the coin 10 degrees about z, which is 20 degrees
        // per second.
        Time.deltaTime = 0.5f;

        coin.gameObject.SendMessage("Update");
        Assert.Equal(10f, coin.transform.eulerAngles.z);

        // An untagged collider neither plays the sound, adds a coin, nor destroys the coin.
        coin.gameObject.SendMessage("OnTriggerEnter", collider("Untagged"));
        Assert.False(coin.truck.tingSound.isPlaying);
        Assert.Equal(0, coin.coinManager.coins);
        Assert.True(coin.gameObject);

        coin.gameObject.SendMessage("OnTriggerEnter", collider("Player"));
        Assert.True(coin.truck.tingSound.isPlaying);
        Assert.Equal(1, coin.coinManager.coins);
        Assert.False(coin.gameObject);
    }
}
