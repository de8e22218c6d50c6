/*
 * All of its behaviour comes from UIPrefabContainer, and its Start and Update bodies are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDropdown : UIPrefabContainer
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
