// Stand-in for TextMeshPro's UI text.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.Color color;
}
