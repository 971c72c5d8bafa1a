/*
 * Checks the scripts that move, aim, sound and animate things. The tests set inputs, positions,
 * Time or the shared menu and take flags, run Engine.Frame or call the trigger methods directly,
 * and read back transforms, the motor, audio plays and textures. Frame adds its deltaTime to
 * Time.time, which EngineTest sets to zero, so the times in a test add up across its frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : EngineTest
{
    // Where the rotation points the object's forward (+z).
    static Vector3 Aim(Transform t) => t.rotation * new Vector3(0, 0, 1);

    static Transform At(float x, float y, float z)
    {
        Transform t = new GameObject().transform;
        t.position = new Vector3(x, y, z);
        return t;
    }

    [Fact]
    public void InputMovesTheMotorTurnedByTheObjectUnlessPaused()
    {
        FPSInputController controller = Add<FPSInputController>();
        // The test never adds the motor itself; it comes with adding the controller.
        CharacterMotor motor = controller.GetComponent<CharacterMotor>();
        Input.axes["Horizontal"] = 0.5f;
        Input.buttonsHeld.Add("Jump");
        Engine.Frame();
        // A Horizontal of 0.5 reaches the motor halved, as (0.25, 0, 0).
        Assert.Equal(new Vector3(0.25f, 0, 0), motor.inputMoveDirection);
        Assert.True(motor.inputJump);

        controller.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        Engine.Frame();
        // LookRotation(+x) turns +x into -z, so the same input facing +x becomes (0, 0, -0.25).
        Assert.Equal(new Vector3(0, 0, -0.25f), motor.inputMoveDirection);

        menu.pause = true;
        Input.axes.Clear();
        Input.buttonsHeld.Clear();
        Engine.Frame();
        // While paused, the motor keeps its last values even though the inputs are cleared; the
        // next unpaused frame sets them to zero and false.
        Assert.Equal(new Vector3(0, 0, -0.25f), motor.inputMoveDirection);
        Assert.True(motor.inputJump);
        menu.pause = false;
        Engine.Frame();
        Assert.Equal(Vector3.zero, motor.inputMoveDirection);
        Assert.False(motor.inputJump);
    }

    [Fact]
    public void CameraTurnsTowardItsTargetAndFollows()
    {
        SmoothLookAt look = Add<Rigidbody>().gameObject.AddComponent<SmoothLookAt>();
        look.lookat = At(10, 0, 0);
        look.follow = At(0, 0, 1);
        Engine.Frame(0.1f);
        Assert.True(look.rigidbody.freezeRotation);
        // One frame moves the camera onto follow's position and sets freezeRotation on the
        // Rigidbody that was added first.
        Assert.Equal(new Vector3(0, 0, 1), look.transform.position);
        Vector3 half = Aim(look.transform);
        // With smoothing on, one 0.1-second frame turns the camera only part of the way toward the
        // target at +x.
        Assert.True(half.x > 0.1f && half.x < 0.99f && half.z > 0.1f, half.ToString());

        look.smooth = false;
        Engine.Frame(0.1f);
        // Without smoothing it points straight at the target: (10, 0, -1) as seen from (0, 0, 1),
        // normalised to about (0.995, 0, -0.0995).
        Assert.Equal(new Vector3(10, 0, -1) / new Vector3(10, 0, -1).magnitude, Aim(look.transform));
    }

    [Fact]
    public void PointerAimsByTheKeysHeld()
    {
        arrows pointer = Add<arrows>();
        // The pointer sits at the origin, so each target's position is also its unit direction,
        // and with smoothing off each frame aims all the way.
        pointer.smooth = false;
        pointer.key1 = At(1, 0, 0);
        pointer.key2 = At(-1, 0, 0);
        pointer.door = At(0, 0, -1);
        // Each case gives the red and blue key flags, the item held and the direction expected:
        // key1 is +x, key2 is -x, door is -z.
        var cases = new (bool red, bool blue, int inventory, Vector3 aim)[]
        {
            (false, true, 0, new Vector3(1, 0, 0)), (false, false, 45, new Vector3(-1, 0, 0)),
            (false, false, 0, new Vector3(-1, 0, 0)), (true, false, 55, new Vector3(0, 0, -1)),
            (false, false, 55, new Vector3(1, 0, 0)), (true, true, 0, new Vector3(0, 0, -1)),
            (true, false, 0, new Vector3(-1, 0, 0)),
        };
        foreach (var (red, blue, inventory, aim) in cases)
        {
            (menu.redKey, menu.blueKey, take.inventory) = (red, blue, inventory);
            Engine.Frame();
            Assert.Equal(aim, Aim(pointer.transform));
        }
    }

    [Fact]
    public void ClipTriggerPlaysSondFromTheThirdEntry()
    {
        var clip = new AudioClip { name = "clip" };
        AudioSource source = Add<AudioSource>();
        source.clip = clip;
        ClipTrigger trigger = source.gameObject.AddComponent<ClipTrigger>();
        trigger.sond = new AudioClip { name = "sond" };
        Collider player = Player(), other = Add<Collider>();
        for (int i = 0; i < 3; i++)
        {
            trigger.OnTriggerEnter(player);
            trigger.OnTriggerEnter(other);
            trigger.OnTriggerExit(other);
            trigger.OnTriggerExit(player);
        }
        // Over the three rounds the source plays its own clip four times, then sond twice, and
        // count ends at 3.
        Assert.Equal(new[] { "clip", "clip", "clip", "clip", "sond", "sond" }, source.played.Select(c => c.name));
        Assert.Equal(3, trigger.count);
    }

    [Fact]
    public void SoundTriggerPlaysOnlyForThePlayer()
    {
        AudioSource source = Add<AudioSource>();
        SoundTrigger trigger = source.gameObject.AddComponent<SoundTrigger>();
        Collider player = Player(), other = Add<Collider>();
        trigger.OnTriggerEnter(other);
        trigger.OnTriggerExit(other);
        // Another collider entering and leaving plays nothing; the player entering and leaving
        // gives two plays.
        Assert.Empty(source.played);
        trigger.OnTriggerEnter(player);
        trigger.OnTriggerExit(player);
        Assert.Equal(2, source.played.Count);
    }

    [Fact]
    public void ItemShowsOnlyWhenItIsTheSavedOne()
    {
        EquibItem first = Add<EquibItem>(), second = Add<EquibItem>();
        second.showItem = 2;
        Engine.Frame();
        // With nothing saved, GetInt("item") gives 0. The item left at its default showItem stays
        // active, and the one set to 2 is hidden.
        Assert.True(first.gameObject.activeSelf);
        Assert.False(second.gameObject.activeSelf);

        PlayerPrefs.SetInt("item", 2);
        // These two are added after 2 is saved, and for them the outcome flips.
        EquibItem third = Add<EquibItem>(), fourth = Add<EquibItem>();
        fourth.showItem = 2;
        Engine.Frame();
        Assert.False(third.gameObject.activeSelf);
        Assert.True(fourth.gameObject.activeSelf);
    }

    [Fact]
    public void BobbingObjectRisesAndFallsHalfAUnit()
    {
        animate bob = Add<animate>();
        bob.transform.localPosition = new Vector3(3, 1, 0);
        // Select is lazy: the five 0.9-second frames run when Assert.Equal enumerates heights, and
        // would run again on a second enumeration.
        var heights = Enumerable.Range(0, 5).Select(_ =>
        {
            Engine.Frame(0.9f);
            return bob.transform.localPosition.y;
        });
        // Rounding to four places absorbs float error; y moves between 1 and 1.5, half a unit.
        Assert.Equal(new[] { 1.25f, 1.5f, 1.25f, 1f, 1.25f }, heights.Select(h => (float)System.Math.Round(h, 4)));
        Assert.Equal(3, bob.transform.localPosition.x);
    }

    [Fact]
    public void AnimatedWallStopsOncePastFrame29AndShorterOnesLoop()
    {
        animated_wall wall = Add<Renderer>().gameObject.AddComponent<animated_wall>();
        wall.frames = Frames("f", 40);
        Engine.Frame(4.9f);
        // At Time.time 4.9 the 40-frame wall shows f29. At 5.1 it shows f30, and at 6.1 it is
        // finished and holds f30.
        Assert.Equal("f29", wall.renderer.material.mainTexture.name);
        Assert.False(wall.finish);
        Engine.Frame(0.2f);
        Assert.Equal("f30", wall.renderer.material.mainTexture.name);
        Engine.Frame(1);
        Assert.True(wall.finish);
        Assert.Equal("f30", wall.renderer.material.mainTexture.name);

        // With 30 frames and finish cleared, time 6.6 shows f9 and the wall keeps going.
        wall.frames = Frames("f", 30);
        wall.finish = false;
        Engine.Frame(0.5f);
        Assert.Equal("f9", wall.renderer.material.mainTexture.name);
        Assert.False(wall.finish);
    }

    [Fact]
    public void AttackDropsDistanceEvery2SecondsAndShowsTheSecondSetUnder70()
    {
        losing attack = Add<Renderer>().gameObject.AddComponent<losing>();
        attack.frames = Frames("f", 4);
        attack.frames2 = new[] { new Texture { name = "close" } };
        Collider player = Player();
        Engine.Frame(1.5f);
        // Before the player enters, a 1.5-second frame leaves no texture and keeps distance at the
        // 100 that EngineTest set.
        Assert.Equal(100, losing.distance);
        Assert.Null(attack.renderer.material.mainTexture);

        attack.OnTriggerEnter(player);
        Engine.Frame(0.25f);
        Assert.Equal("f1", attack.renderer.material.mainTexture.name);
        // The times add up: at 1.75 the wall shows f1 and distance drops to 90. It holds through
        // 3.75, falls to 80 at 4.0 and reaches 60 by 8.5.
        Assert.Equal(90, losing.distance);
        for (int i = 0; i < 8; i++)
            Engine.Frame(0.25f);
        Assert.Equal(90, losing.distance);
        Engine.Frame(0.25f);
        Assert.Equal(80, losing.distance);
        for (int i = 0; i < 18; i++)
            Engine.Frame(0.25f);
        Assert.Equal(60, losing.distance);
        Assert.Equal("f1", attack.renderer.material.mainTexture.name);
        Engine.Frame(0.25f);
        // At 8.75, with distance at 60, the texture of the second set shows.
        Assert.Equal("close", attack.renderer.material.mainTexture.name);

        attack.OnTriggerExit(player);
        Engine.Frame(3);
        // Once the player has left, a 3-second frame lowers distance no further.
        Assert.Equal(60, losing.distance);
    }
}
