using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does what the editor and the scenes do for these scripts: makes the GameObjects and wires the
/// public fields.
/// </summary>
public static class Scene
{
    /// <summary>
    /// A GameObject with the component T and, for each public Text, Image, RawImage or Slider field,
    /// a GameObject of its own with that part; an Image gets its Button beside it.
    /// </summary>
    public static T Build<T>(string name) where T : MonoBehaviour
    {
        T component = new GameObject(name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields().Where(f => typeof(Component).IsAssignableFrom(f.FieldType)))
        {
            GameObject part = new GameObject(field.Name);
            if (field.FieldType == typeof(Image))
            {
                part.AddComponent<Button>();
            }
            field.SetValue(component, part.AddComponent(field.FieldType));
        }
        return component;
    }

    /// <summary>
    /// The texts of a component's public Text fields, in their order.
    /// </summary>
    public static string[] Texts(Component component)
    {
        return component.GetType().GetFields().Where(f => f.FieldType == typeof(Text)).Select(f => ((Text)f.GetValue(component)).text).ToArray();
    }

    /// <summary>
    /// Places the loading screen prefab in Resources: a GameObject with LoadingEkrani, its panel
    /// RawImage and its yazi Text.
    /// </summary>
    public static LoadingEkrani PlaceLoadingPrefab()
    {
        GameObject prefab = new GameObject("LoadingEkrani");
        LoadingEkrani loading = prefab.AddComponent<LoadingEkrani>();
        loading.panel = prefab.AddComponent<RawImage>();
        loading.yazi = prefab.AddComponent<Text>();
        Resources.Add("LoadingEkrani", prefab);
        return loading;
    }

    /// <summary>
    /// The components of type T on the scene's GameObjects.
    /// </summary>
    public static T[] Find<T>()
    {
        return Host.scene.Select(go => go.GetComponent<T>()).Where(c => c != null).ToArray();
    }
}
