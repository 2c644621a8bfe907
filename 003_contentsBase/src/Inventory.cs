// SHELL
public class Inventory : UnityEngine.MonoBehaviour
{
}
