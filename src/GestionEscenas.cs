using UnityEngine;
using UnityEngine.SceneManagement;

public class GestionEscenas : MonoBehaviour
{
    public string nombreEscena;

    // Start is called before the first frame update
    void Start()
    {   

    }

    private void Update()
    {
        
    }

    /// <summary>
    /// Loads by the name passed in, not the nombreEscena field, so each menu button supplies its
    /// own scene name.
    /// </summary>
    public void cargarEscena(string nombreEscena)
    {
        SceneManager.LoadScene(nombreEscena);
    }
}
