/*
 * Each Space key press saves a PNG of the screen into a Screenshots folder next to the data
 * folder, named by resolution and local time.
 */
using System;
using System.IO;
using UnityEngine;

public class ScreenshotBySpace : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space)) // Space bas²l²nca
        {
            string folder = Path.Combine(Application.dataPath, "../Screenshots");
            Directory.CreateDirectory(folder); // Olmadżysa oluÜtur

            // The timestamp only goes down to seconds, so two presses in the same second produce
            // the same file name.
            string fileName = $"iben_ss_{Screen.width}x{Screen.height}_{DateTime.Now:yyyyMMdd_HHmmss}.png";
            string fullPath = Path.Combine(folder, fileName);

            ScreenCapture.CaptureScreenshot(fullPath);
            Debug.Log("Screenshot saved: " + fullPath);
        }
    }
}
