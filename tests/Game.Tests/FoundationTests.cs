/*
 * Covers small engine-side pieces, each on its own: the time pad controller moving objects along
 * timelines, a level-driven avatar, screen alignment of a GUI texture, and self-destroying
 * objects. It also covers the rolling tip label, guide trigger ordering, version text parsing and
 * two protobuf-net serializers. Each test builds only the objects it needs after EngineHost.Reset,
 * advances them with RunFrame and checks the resulting transform or value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EasyMotion2D;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using UnityEngine;
using Xunit;

public class FoundationTests
{
    public FoundationTests()
    {
        EngineHost.Reset();
    }

    [Fact]
    public void TimePadMovesAlongItsTimelineStopsAndWraps()
    {
        GameObject go = new GameObject("pad");
        TimePadAsset pad = new TimePadAsset();
        pad.AddGameObject(go);
        // Adding the same object twice keeps one entry, so three adds give two objects.
        pad.AddGameObject(go);
        GameObject other = new GameObject("other");
        pad.AddGameObject(other);
        TimeLine line = new TimeLine(go, "localPosition");
        pad.objects[0].AddTimeLine(line);
        // The second object's timeline follows the same track, so both objects end at the same
        // position.
        pad.objects[1].AddTimeLine(new TimeLine(other, "localPosition"));
        TimePadController controller = go.AddComponent<TimePadController>();
        controller.TimePad = pad;

        EngineHost.RunFrame(250);
        EngineHost.RunFrame(250);
        Assert.Equal(2, pad.objects.Count);
        Assert.Equal("localPosition", line.ToString());
        // Two frames of 250 move the object to x 25.
        Assert.Equal(new Vector3(25, 0, 0), go.transform.localPosition);
        Assert.Equal(go.transform.localPosition, other.transform.localPosition);

        controller.Stop();
        EngineHost.RunFrame(250);
        // While stopped, a further frame leaves the object at 25.
        Assert.Equal(new Vector3(25, 0, 0), go.transform.localPosition);

        controller.Play();
        EngineHost.RunFrame(250);
        EngineHost.RunFrame(250);
        EngineHost.RunFrame(250);
        // After Play, three frames reach 100 and the fourth wraps back to 25.
        Assert.Equal(new Vector3(100, 0, 0), go.transform.localPosition);
        EngineHost.RunFrame(250);
        Assert.Equal(new Vector3(25, 0, 0), go.transform.localPosition);
    }

    [Fact]
    public void TimePadWaitsForPlayWithoutAutoPlay()
    {
        GameObject go = new GameObject("pad");
        TimePadAsset pad = new TimePadAsset();
        pad.AddGameObject(go);
        pad.objects[0].AddTimeLine(new TimeLine(go, "localPosition"));
        TimePadController controller = go.AddComponent<TimePadController>();
        controller.TimePad = pad;
        // Without AutoPlay the pad never starts, so two frames of 500 leave the object at the
        // origin.
        controller.AutoPlay = false;

        EngineHost.RunFrame(500);
        EngineHost.RunFrame(500);
        Assert.Equal(Vector3.zero, go.transform.localPosition);
    }

    [Fact]
    public void AngelAvatarPlaysTheClipOfItsLevelAsStand()
    {
        GameObject go = new GameObject("angel");
        AngelAvatar avatar = go.AddComponent<AngelAvatar>();
        avatar.target_animation = go.AddComponent<SpriteAnimation>();
        avatar.Level_clip = new SpriteAnimationClip[] { new SpriteAnimationClip { name = "lv0" }, new SpriteAnimationClip { name = "lv1" } };

        avatar.SetLevel(1);

        Assert.True(avatar.target_animation.IsPlaying("stand"));
        Assert.Equal("lv1", avatar.target_animation.clip.name);
        // The clip played is named "lv1" but is a different object from the one set for level 1.
        Assert.NotSame(avatar.Level_clip[1], avatar.target_animation.clip);
    }

    [Fact]
    public void AlignModePutsARightTopTextureAtItsLayoutPosition()
    {
        Screen.width = 960;
        Screen.height = 640;
        GameObject go = new GameObject("logo");
        go.AddComponent<GUITexture>().texture = new Texture2D(64, 32);
        AlignMode align = go.AddComponent<AlignMode>();
        align.m_Type = LayoutType.Layout_right | LayoutType.Layout_top;
        align.LayoutOffsetX = 10;
        align.LayoutOffsetY = 20;

        EngineHost.RunFrame(0.1f);

        // Right-top alignment with offsets 10 and 20 puts the 64×32 texture's centre at (960 − 10
        // − 32) / 960 ≈ 0.956 and (640 − 20 − 16) / 640 ≈ 0.944 of the screen. On each axis, half
        // the texture's size is subtracted.
        Assert.Equal((960 - 10 - 32) / 960f, go.transform.position.x, 4);
        Assert.Equal((640 - 20 - 16) / 640f, go.transform.position.y, 4);
        Assert.Equal(new Vector2(0.5f, 0.5f), LayoutTool.GetPositionf(0, 10, 20, 64, 32));
    }

    [Fact]
    public void ObjectWithDestroyGameObjectForDisableIsGoneOnceDeactivated()
    {
        GameObject go = new GameObject("effect");
        go.AddComponent<DestroyGameObjectForDisable>();

        go.SetActiveRecursively(false);
        EngineHost.RunFrame(0.1f);

        // Unity's overloaded equality reads a destroyed object as null.
        Assert.True(go == null);
    }

    [Fact]
    public void RollTipSetsUpAndResetsItsLabel()
    {
        GameObject go = new GameObject("roll");
        UILabel label = go.AddComponent<UILabel>();
        TweenTransform tween = go.AddComponent<TweenTransform>();
        tween.from = new GameObject("from").transform;

        cRollTiShi roll = new cRollTiShi(label, new Vector3(300, 5, 0));
        // The constructor disables the tween, marks the tip free and places the label. It also
        // sets the tween start to the given x, with y 0 and z -1.
        Assert.False(tween.enabled);
        Assert.True(roll.mFree);
        Assert.Equal(new Vector3(300, 5, 0), label.transform.localPosition);
        Assert.Equal(new Vector3(300, 0, -1), tween.from.localPosition);

        label.text = "hello";
        roll.mFree = false;
        roll.mSysMsg = true;
        // The width is the five characters of "hello" times the font size.
        Assert.Equal(5 * label.font.size, roll.mLabelWidth);

        // reset empties the text, frees the tip, clears the system flag and moves the label.
        roll.reset(new Vector3(1, 2, 3));
        Assert.Equal(string.Empty, label.text);
        Assert.True(roll.mFree);
        Assert.False(roll.mSysMsg);
        Assert.Equal(new Vector3(1, 2, 3), label.transform.localPosition);
    }

    [Fact]
    public void GuideTriggerEventsSortHigherPriorityFirst()
    {
        List<GuideTriggerEvent> events = new List<GuideTriggerEvent>();
        foreach (int priority in new int[] { 1, 5, 3 })
        {
            events.Add(new GuideTriggerEvent { type = GuideTrigger.OpenPanel, priority = priority });
        }

        events.Sort();

        // Sorting orders priorities 1, 5, 3 as 5, 3, 1.
        Assert.Equal(new int[] { 5, 3, 1 }, events.ConvertAll(e => e.priority).ToArray());
    }

    [Fact]
    public void VersionDataReadsLevelAndIndexAndFallsBackOnBadText()
    {
        RFVersionData data = new RFVersionData("12:3");
        Assert.Equal(12, data.Level);
        Assert.Equal(3, data.VersionIndex);
        Assert.Equal("12:3", data.ToString());
        // Level 12 outranks level 4 whatever the index, and any version ranks above null.
        Assert.True(data.CompareTo(new RFVersionData("4:9")) > 0);
        Assert.True(data.CompareTo(null) > 0);

        foreach (string bad in new string[] { "x:1", "7", "1:2:3", string.Empty, null })
        {
            // Non-numeric text, a missing part, an extra part, empty text and null all give 0:0.
            Assert.Equal("0:0", new RFVersionData(bad).ToString());
        }
    }

    [Fact]
    public void TimeSpanAndUriComeBackThroughTheirSerializers()
    {
        TimeSpan span = TimeSpan.FromMinutes(90.5);
        Uri uri = new Uri("http://example.org/a?b=1");
        TimeSpanSerializer spanSerializer = new TimeSpanSerializer();
        UriDecorator uriSerializer = new UriDecorator(new StringSerializer());
        MemoryStream stream = new MemoryStream();

        ProtoWriter writer = ProtoWriter.Create(stream, RuntimeTypeModel.Default, null);
        // Both values are written as length-delimited fields 1 and 2, then read back in the same
        // order.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        spanSerializer.Write(span, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        uriSerializer.Write(uri, writer);
        writer.Close();

        stream.Position = 0;
        ProtoReader reader = ProtoReader.Create(stream, RuntimeTypeModel.Default, null, -1);
        Assert.Equal(1, reader.ReadFieldHeader());
        Assert.Equal(span, spanSerializer.Read(null, reader));
        Assert.Equal(2, reader.ReadFieldHeader());
        Assert.Equal(uri, uriSerializer.Read(null, reader));
    }
}
