// SHELL
public class MailBox : UnityEngine.MonoBehaviour
{
}
