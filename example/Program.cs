// The start: builds the scenes as Unity would load them and plays them from standard input, one
// line a frame; with the argument `variables` it shows the DynamicVariables library instead.
using System;
using Lorsavel.DynamicVariables.References;
using Lorsavel.DynamicVariables.VariableInstancer;
using Lorsavel.DynamicVariables.Variables;
using UnityEngine;

if (args.Length > 0 && args[0] == "variables")
{
    ShowVariables();
    return;
}

Scenes.Start();
Console.WriteLine(Scenes.Describe());
string line;
while ((line = Console.ReadLine()) != null)
{
    Scenes.Play(line, Console.Out);
    Console.WriteLine(Scenes.Describe());
}

static void ShowVariables()
{
    // An asset whose start value is 5, as loaded from its file.
    var asset = Engine.Load(ScriptableObject.CreateInstance<IntVariable>(), ("_value", 5));
    foreach (var mode in new[] { ReferenceType.Local, ReferenceType.Shared, ReferenceType.Instanced })
    {
        var instancer = Engine.Load(new GameObject().AddComponent<IntVariableInstancer>(), ("_baseData", asset));
        var reference = Engine.Load(new IntReference(), ("referenceType", mode), ("localValue", 1), ("sharedValue", asset), ("instancedValue", instancer));
        reference.OnValueUpdate += value => Console.WriteLine($"  listener: {value}");
        Console.WriteLine($"{mode} reads {reference.Value}, then is set to {reference.Value + 10}");
        reference.Value += 10;
        Console.WriteLine($"  reads {(int)reference}; the asset holds {asset.Value}");
    }
}
