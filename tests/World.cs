/*
 * Test helpers: each test starts from an empty engine world with PlayerPrefs in a temporary file,
 * and lays out the scripts of src/ as a scene would, through FirstScene's helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected World()
    {
        Engine.Echo = false;
        Engine.Reset(prefsFile);
        SceneManager.buildList.AddRange(FirstScene.BuildList);
    }

    /// <summary>A script exception that the loop logged fails the test, as it would show in Unity's console.</summary>
    public void Dispose()
    {
        File.Delete(prefsFile);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>An active scene object with the components that scripts reach for on plain objects, and children as many as asked.</summary>
    protected static GameObject Part(string name, int children = 0, params Type[] more)
    {
        GameObject part = new GameObject(name, new[] { typeof(RectTransform), typeof(SpriteRenderer), typeof(Image), typeof(Animation), typeof(Text), typeof(ParticleSystem) }.Concat(more).Distinct().ToArray());
        for (int i = 0; i < children; i++) Part(name + "/" + i).transform.SetParent(part.transform);
        return part;
    }

    /// <summary>Adds script T to a new inactive object and fills its unset object, text and sprite fields, arrays of five, as a scene would.</summary>
    protected static T Script<T>(string name, params Type[] more) where T : MonoBehaviour
    {
        GameObject holder = Part(name, 10, more);
        foreach (Transform child in Enumerable.Range(0, 10).Select(i => holder.transform.GetChild(i)).ToList())
            for (int i = 0; i < 2; i++) Part(child.name + "/" + i).transform.SetParent(child);
        holder.SetActive(false);
        T script = holder.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            if (field.GetValue(script) == null && field.GetCustomAttribute<System.Runtime.CompilerServices.CompilerGeneratedAttribute>() == null)
                field.SetValue(script, Filler(field.FieldType, field.Name));
        return script;
    }

    static object Filler(Type type, string name)
    {
        if (type.IsArray && Filler(type.GetElementType(), name) != null)
        {
            Array array = Array.CreateInstance(type.GetElementType(), 5);
            for (int i = 0; i < 5; i++) array.SetValue(Filler(type.GetElementType(), name + i), i);
            return array;
        }
        if (type == typeof(GameObject)) return Part(name, 12);
        if (type == typeof(Transform)) return Part(name).transform;
        if (type == typeof(Sprite)) return new Sprite(name);
        if (typeof(Component).IsAssignableFrom(type) && !typeof(MonoBehaviour).IsAssignableFrom(type)) return Part(name, 2, type).GetComponent(type);
        return null;
    }

    protected static GameObject[] Parts(string name, int count, bool active = true)
    {
        return Enumerable.Range(0, count).Select(i => { GameObject g = Part(name + i, 2); g.SetActive(active); return g; }).ToArray();
    }

    /// <summary>A script of the scene on an object with these colliders or other components, at a place, under a parent.</summary>
    protected static T Placed<T>(string name, string tag, Vector2 at, params Type[] more) where T : MonoBehaviour
    {
        T script = Script<T>(name, more);
        script.tag = tag;
        script.transform.position = at;
        script.gameObject.SetActive(true);
        return script;
    }

    /// <summary>The player presses a tool of a UI tray (its pointer-down trigger calls OneDown), drags it to a place, holds it there and lets go.</summary>
    protected static void Drag(DragingScript tool, Vector2 to, float hold)
    {
        Engine.Step();
        Engine.Press(tool.transform.position);
        tool.OneDown();
        Engine.Step();
        Engine.MovePointer(to);
        Engine.Step();
        Engine.Run(hold);
        Engine.Release();
        Engine.Step();
    }

    /// <summary>The player holds a tool and strokes it over a place and off again, so many times.</summary>
    protected static void Rub(DragingScript tool, Vector2 place, int strokes)
    {
        Engine.Step();
        Engine.Press(tool.transform.position);
        tool.OneDown();
        for (int i = 0; i < strokes; i++)
        {
            Engine.MovePointer(place);
            Engine.Step();
            Engine.MovePointer(new Vector2(0, 40));
            Engine.Step();
        }
        Engine.Release();
        Engine.Step();
    }

    protected static void Set(object target, string field, object value) { FirstScene.Set(target, field, value); }

    protected static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    protected static AudioSource Sound { get { return GameObject.Find("SoundManager").GetComponent<AudioSource>(); } }

    protected static PopUpManager PopUp()
    {
        PopUpManager popUp = Script<PopUpManager>("PopUpManager");
        popUp.gameObject.SetActive(true);
        Get<GameObject>(popUp, "popUpPanel").SetActive(false);
        return popUp;
    }
}
