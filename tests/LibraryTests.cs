/*
 * These tests exercise the DynamicVariables library. The helpers fill private serialized fields
 * through Engine.Load, as if loaded from an asset or scene, and build an IntVariable with a start
 * value, an IntReference with a mode and its sources, and an instancer component on a new
 * GameObject. The assembly attribute below turns off parallel runs for every test class, because
 * GameTests shares the same static Engine, Input and Time.
 */
using System;
using System.Collections.Generic;
using Lorsavel.DynamicVariables.Elements;
using Lorsavel.DynamicVariables.References;
using Lorsavel.DynamicVariables.VariableInstancer;
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide engine, as Unity is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests
{
    static IntVariable Asset(int startValue) => Engine.Load(ScriptableObject.CreateInstance<IntVariable>(), ("_value", startValue));

    static IntReference Reference(ReferenceType mode, IntVariable shared = null, IntVariableInstancer instancer = null) =>
        Engine.Load(new IntReference(), ("referenceType", mode), ("localValue", 1), ("sharedValue", shared), ("instancedValue", instancer));

    static IntVariableInstancer Instancer(IntVariable template) =>
        Engine.Load(new GameObject().AddComponent<IntVariableInstancer>(), ("_baseData", template));

    [Fact]
    public void VariableNotifiesListenersAndEachClearOrLoadRestoresTheStartValue()
    {
        var asset = Asset(5);
        var heard = new List<int>();
        asset.OnValueUpdate += heard.Add;

        asset.Value = 7;
        int read = asset;
        Assert.Equal(7, read);
        asset.Clear();
        Assert.Equal(5, asset.Value);
        asset.Value = 9;
        // Load with no fields only calls OnAfterDeserialize, which restores the start value and
        // notifies listeners. That yields the heard sequence 7 (set), 5 (Clear), 9 (set), 5
        // (load).
        Engine.Load(asset);
        Assert.Equal(5, asset.Value);
        Assert.Equal(new[] { 7, 5, 9, 5 }, heard);
    }

    [Fact]
    public void ReferenceReadsAndWritesWhatItsModeNames()
    {
        var asset = Asset(5);
        var local = Reference(ReferenceType.Local, asset);
        var shared = Reference(ReferenceType.Shared, asset);
        var heard = new List<int>();
        local.OnValueUpdate += heard.Add;
        shared.OnValueUpdate += value => heard.Add(-value);

        // A Local write stays inside the reference; a Shared write goes to the asset, and the
        // Shared listener hears -8. A write to the asset itself reaches only the Shared listener,
        // as -3.
        local.Value = 2;
        Assert.Equal(5, asset.Value);
        shared.Value = 8;
        Assert.Equal(8, asset.Value);
        asset.Value = 3;
        Assert.Equal(3, (int)shared);
        Assert.Equal(2, (int)local);
        Assert.Equal(new[] { 2, -8, -3 }, heard);

        // A cast value the test expects to name no mode: read, write and subscribe all throw.
        var unknown = Reference((ReferenceType)3, asset);
        Assert.Throws<ArgumentOutOfRangeException>(() => unknown.Value);
        Assert.Throws<ArgumentOutOfRangeException>(() => unknown.Value = 1);
        Assert.Throws<ArgumentOutOfRangeException>(() => unknown.OnValueUpdate += heard.Add);
    }

    [Fact]
    public void InstancersGiveEachObjectItsOwnCopyOfTheTemplatesStartValue()
    {
        var template = Asset(5);
        // The asset's current value is 50, but instancers copy its start value of 5, and their
        // writes never reach the template or its listeners.
        template.Value = 50;
        var heardByTemplate = new List<int>();
        template.OnValueUpdate += heardByTemplate.Add;
        var first = Reference(ReferenceType.Instanced, instancer: Instancer(template));
        var secondInstancer = Instancer(template);
        var second = Reference(ReferenceType.Instanced, instancer: secondInstancer);

        first.Value = 7;
        Assert.Equal(7, first.Value);
        Assert.Equal(5, second.Value);
        Assert.Equal(50, template.Value);
        Assert.Empty(heardByTemplate);

        // The copy goes with its component and is made anew on the next read.
        second.Value = 6;
        // After the instancer component is destroyed, the next read makes a new copy at the start
        // value of 5, so the earlier 6 is lost.
        UnityEngine.Object.Destroy(secondInstancer);
        Assert.Equal(5, second.Value);

        // An instancer with no template reads 0.
        Assert.Equal(0, Reference(ReferenceType.Instanced, instancer: Instancer(null)).Value);
    }

    [Fact]
    public void ElementsAreHeldAndComparedByIdentity()
    {
        var fire = ScriptableObject.CreateInstance<Element>();
        var holder = Engine.Load(new GameObject().AddComponent<ElementHolder>(), ("_elements", new List<Element> { fire }));

        // A new Element is a different object, so the holder does not contain it even though it
        // has the same type.
        Assert.Contains(fire, holder.Elements);
        Assert.DoesNotContain(ScriptableObject.CreateInstance<Element>(), holder.Elements);
    }
}
