/*
 * Checks the timed road events: the police chase and its outcomes, the ambulance, the biker gang
 * and the planes. Each test drives onto the road and waits for its event with Until, with calm off
 * where police must be free to spawn. It then places traffic or pickups next to the event's
 * objects and reads destruction, coin counts, captions, generator states and game-over text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoadEventTests : Play
{
    static Cargenerator Cars { get { return Get<Cargenerator>("carGenerator"); } }

    /// <summary>
    /// Polls up to 35 s for the chase caption with calm off, since calm would disable the police
    /// generator.
    /// </summary>
    static void UntilChase() { Until(() => Shows("POLICE CAR CHASING YOU\n RUN"), 35, false); }

    [Fact]
    public void PoliceChaseFromTheActiveLineAndArrestOnContact()
    {
        Drive();
        UntilChase();
        Assert.True(Policegenerator.ispcar);
        Assert.Equal("police", GameObject.FindWithTag("side").GetComponent<Animator>().trigger);
        Assert.True(Tagged("police")[0].GetComponent<AudioSource>().enabled);
        // The chase has not ended the run after 1.1 s, but has ended it with an arrest within four
        // more seconds.
        Do("wait 1.1");
        Assert.False(UIManager.isover);
        Do("wait 4");
        Assert.True(UIManager.isover);
        Assert.Equal("YOU ARE\n ARRESTED", GameOver);
        Assert.False(Policegenerator.ispcar);
    }

    [Fact]
    public void ChasingPoliceThatHitTrafficAreWreckedForSixCoins()
    {
        Drive();
        UntilChase();
        Do("wait 1.1");
        GameObject police = Tagged("police")[0];
        // Traffic placed 0.6 below the chasing police is hit, which destroys the police car for 6
        // coins and one police wreck.
        Object.Instantiate(Traffic, police.transform.position + new Vector3(0, -0.6f, 0), Quaternion.identity);
        Do("wait 0.1");
        Assert.True(police == null);
        Assert.Equal(6, Playercar.count);
        Assert.Equal(1, UIManager.pcar_ditro_sts);
        Assert.True(Shows("+6"));
        Assert.Equal("policeno", GameObject.FindWithTag("side1").GetComponent<Animator>().trigger);
        Assert.False(Policegenerator.ispcar);
        Assert.False(UIManager.isover);
    }

    [Fact]
    public void PoliceBeforeTheChaseOnlyRemoveTrafficTheyTouch()
    {
        Drive();
        Until(() => Tagged("police").Count > 0, 31, false);
        GameObject police = Tagged("police")[0];
        // Before the chase, the same contact removes only the traffic car: the police survive and
        // no coins are earned.
        GameObject car = Object.Instantiate(Traffic, police.transform.position + new Vector3(0, -0.5f, 0), Quaternion.identity);
        Do("wait 0.1");
        Assert.True(car == null);
        Assert.True(police != null);
        Assert.Equal(0, Playercar.count);
    }

    [Fact]
    public void AShieldedHitOnThePoliceWrecksItAndReArmsTheGenerator()
    {
        Drive();
        UntilChase();
        // A shield dropped ahead during the chase clears the police without ending the run, resets
        // the chase flag and re-enables the ambulance generator.
        Drop(Pickups.sheeld.gameObject, 1.5f);
        Do("wait 4");
        Assert.False(UIManager.isover);
        Assert.Empty(Tagged("police"));
        Assert.False(Policegenerator.ispcar);
        Assert.True(Get<Ambugenertor>("Ambulance generator").enabled);
    }

    [Fact]
    public void TheAmbulanceComesFromBehindPausesTheOthersClearsItsWayAndEndsTheRunIfHit()
    {
        Drive();
        Until(() => Tagged("ambulance").Count > 0, 120);
        Assert.True(Shows("AMBULANCE\n GIVE WAY"));
        // While the ambulance runs, car and bike spawning stop; the ambulance starts below y -6,
        // behind the player.
        Assert.False(Cars.enabled);
        Assert.False(Get<Bikegenerator>("BikeGenerator").enabled);
        GameObject ambulance = Tagged("ambulance")[0];
        Assert.True(ambulance.transform.position.y < -6);
        // Traffic 1.1 ahead of the ambulance must be cleared within 0.2 s.
        GameObject car = Object.Instantiate(Traffic, ambulance.transform.position + new Vector3(0, 1.1f, 0), Quaternion.identity);
        Do("wait 0.2");
        Assert.True(car == null);
        Do("wait 9");
        Assert.True(ambulance == null);
        Assert.True(Cars.enabled);
        Assert.True(Get<Policegenerator>("police car generator").enabled);
        // An ambulance dropped 1.2 below the player runs into it and ends the run.
        Drop(Get<Ambugenertor>("Ambulance generator").ambulance, -1.2f);
        Do("wait 0.3");
        Assert.Equal("ALWAYS GIVE WAY\n TO AMBULANCE", GameOver);
    }

    [Fact]
    public void TheBikerGangAndItsLeaderStopBesideThePlayerThenRideOff()
    {
        Drive();
        Until(() => Tagged("bike").Count > 0, 150);
        Assert.True(Shows("BIKER GANG\n KEEP IN CENTER"));
        Assert.False(Cars.enabled);
        Assert.False(Get<Ambugenertor>("Ambulance generator").enabled);
        GameObject gang = Tagged("bike").First(o => o.GetComponent<Bikers>() != null);
        GameObject leader = Tagged("bike").First(o => o.GetComponent<BikerMain>() != null);
        Do("wait 6");
        // After six seconds the gang is level with the player to within 0.5. Gang and leader then
        // hold their y for half a second, and both are gone within 12 s.
        float gangY = gang.transform.position.y, leaderY = leader.transform.position.y;
        Assert.InRange(gangY - Player.transform.position.y, -0.5f, 0.5f);
        Do("wait 0.5");
        Assert.Equal(gangY, gang.transform.position.y);
        Assert.Equal(leaderY, leader.transform.position.y);
        Until(() => gang == null, 12);
        Assert.True(leader == null);
        Assert.True(Cars.enabled);
        Assert.False(UIManager.isover);
    }

    [Fact]
    public void PlanesPassAlongARoadEdge()
    {
        Drive();
        Until(() => Tagged("plane").Count > 0, 160);
        GameObject plane = Tagged("plane")[0];
        // Planes fly along x = ±1.85 and move up the screen until they are gone within five
        // seconds.
        Assert.Equal(1.85f, System.Math.Abs(plane.transform.position.x));
        float y = plane.transform.position.y;
        Do("wait 1");
        Assert.True(plane.transform.position.y > y);
        Until(() => plane == null, 5);
    }
}
