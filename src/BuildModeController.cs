/*
 * Switches the player between a radial build menu and four build modes: wood, stone, furniture and
 * survival. Each show method creates a fresh manager from its prefab, turns on the matching UI
 * panel and the camera's EbsFirstPersonPlacement, shows the mode buttons and hides the radial
 * menu. Each back method does the reverse: it destroys every object tagged "BuildManager", hides
 * all panels, resets and disables placement, and shows the radial menu again. CloseBuildMenu also
 * hides the builder arm and radial menu and clears the message label. ShowBuildMenu is the entry
 * point that puts the radial menu and builder arm on screen.
 */
using UnityEngine;
using EasyBuildSystem.Scripts.Internal;
using UnityEngine.UI;

public class BuildModeController : MonoBehaviour
{
    /// <summary>
    /// Must carry an EbsFirstPersonPlacement component, because every mode switch fetches it with
    /// GetComponent and calls it directly.
    /// </summary>
    public GameObject FPSCamera;
	public GameObject EbsSelectionMenu;

	public GameObject player;
	public GameObject BuilderArm;
	/// <summary>
	/// These buttons are visible only while a build mode is active; the back and close methods hide
	/// them again.
	/// </summary>
	public GameObject[] MenuButtons;
	public GameObject RadiulMenu;
	/// <summary>
	/// Each show call instantiates one of these prefabs. Cleanup finds copies only by the
	/// "BuildManager" tag, so a copy without that tag is never destroyed.
	/// </summary>
	public GameObject EbsManagerWoodBuild;
	public GameObject EbsManagerStoneBuild;
	public GameObject EbsManagerFurnitureBuild;
	public GameObject EbsManagerSurvival;

	public GameObject EbsUIWoodBuild;
	public GameObject EbsUIStoneBuild;
	public GameObject EbsUIFurnitureBuild;
	public GameObject EbsUISurvival;

	/// <summary>
	/// Scratch array that holds the latest tag lookup, filled again on each back or close call.
	/// </summary>
	private GameObject[] gameObjects;

	GameObject msgText;

	/// <summary>
	/// CloseBuildMenu writes this value into the message label.
	/// </summary>
	private string noname = string.Empty;

	void Start()
    {
        
    }

	/// <summary>
	/// A manager from an earlier call is not removed here. Cleanup of every tagged manager happens
	/// only in the back and close methods.
	/// </summary>
	public void showwoodbuild()
	{
		GameObject ManagerObject = Instantiate(EbsManagerWoodBuild);

		// Exactly one of the four panels ends up active, the wood one.
		EbsUIWoodBuild.SetActive(true);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		// The placement component is enabled before setindex and the two arrow handlers run
		// against it.
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = true;
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().rghtarrow();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().lfttarrow();
		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(true);
		}

		RadiulMenu.SetActive(false);

	}

	/// <summary>
	/// Same sequence as showwoodbuild, using the stone manager and panel.
	/// </summary>
	public void showstonebuild()
	{
		GameObject ManagerObject = Instantiate(EbsManagerStoneBuild);

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(true);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = true;
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().rghtarrow();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().lfttarrow();
		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(true);
		}

		RadiulMenu.SetActive(false);
	}

	/// <summary>
	/// Same sequence as showwoodbuild, using the furniture manager and panel.
	/// </summary>
	public void showfurniturebuild()
	{
		GameObject ManagerObject = Instantiate(EbsManagerFurnitureBuild);

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(true);
		EbsUISurvival.SetActive(false);
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = true;
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().rghtarrow();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().lfttarrow();
		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(true);
		}

		RadiulMenu.SetActive(false);

	}

	/// <summary>
	/// Same sequence as showwoodbuild, using the survival manager and panel.
	/// </summary>
	public void showsurvivalbuild()
	{
		GameObject ManagerObject = Instantiate(EbsManagerSurvival);

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(true);
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = true;
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().rghtarrow();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().lfttarrow();
		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(true);
		}

		RadiulMenu.SetActive(false);

	}

	/// <summary>
	/// Identical to the other three back methods. It destroys all tagged managers whatever mode
	/// created them, so any of the four returns to the radial menu.
	/// </summary>
	public void BacktoMenuWoodBuild()
	{
		// When no object has the tag, the result is an empty array and the loop does nothing.
		gameObjects = GameObject.FindGameObjectsWithTag("BuildManager");
		for (var i = 0; i < gameObjects.Length; i++)
		{
			Destroy(gameObjects[i]);
		}

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		// closetxts, cancelthis and setindex run while the component is still enabled; it is
		// disabled last.
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().closetxts();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().cancelthis();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = false;

		RadiulMenu.SetActive(true);

		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(false);
		}

	}

	/// <summary>
	/// Same steps as BacktoMenuWoodBuild.
	/// </summary>
	public void BacktoMenuStoneBuild()
	{
		gameObjects = GameObject.FindGameObjectsWithTag("BuildManager");
		for (var i = 0; i < gameObjects.Length; i++)
		{
			Destroy(gameObjects[i]);
		}

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().closetxts();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().cancelthis();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = false;

		RadiulMenu.SetActive(true);

		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(false);
		}

	}

	/// <summary>
	/// Same steps as BacktoMenuWoodBuild.
	/// </summary>
	public void BacktoMenuFurnitureBuild()
	{
		gameObjects = GameObject.FindGameObjectsWithTag("BuildManager");
		for (var i = 0; i < gameObjects.Length; i++)
		{
			Destroy(gameObjects[i]);
		}

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().closetxts();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().cancelthis();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = false;

		RadiulMenu.SetActive(true);

		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(false);
		}

	}

	/// <summary>
	/// Same steps as BacktoMenuWoodBuild.
	/// </summary>
	public void BacktoMenuSurvivalBuild()
	{
		gameObjects = GameObject.FindGameObjectsWithTag("BuildManager");
		for (var i = 0; i < gameObjects.Length; i++)
		{
			Destroy(gameObjects[i]);
		}

		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().closetxts();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().cancelthis();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = false;

		RadiulMenu.SetActive(true);

		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(false);
		}

	}

	public void ShowBuildMenu()
	{
		RadiulMenu.SetActive(true);
		// Needs a UFPSControlFreak2Input component on the player. No manager is created here; that
		// waits for one of the show methods.
		player.GetComponent<UFPSControlFreak2Input>().hideweapon();
		BuilderArm.SetActive(true);
	}

	public void CloseBuildMenu()
	{
		// Requires an active object tagged "messagetext" with a Text component, or the assignment
		// below has nothing to act on.
		msgText = GameObject.FindWithTag("messagetext");
		EbsUIWoodBuild.SetActive(false);
		EbsUIStoneBuild.SetActive(false);
		EbsUIFurnitureBuild.SetActive(false);
		EbsUISurvival.SetActive(false);
		msgText.GetComponent<Text>().text = noname;
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().closetxts();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().cancelthis();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().setindex();
		FPSCamera.GetComponent<EbsFirstPersonPlacement>().enabled = false;
		// Unlike the back methods, this hides the radial menu too, leaving build mode entirely.
		BuilderArm.SetActive(false);
		RadiulMenu.SetActive(false);
		gameObjects = GameObject.FindGameObjectsWithTag("BuildManager");
		for (var i = 0; i < gameObjects.Length; i++)
		{
			Destroy(gameObjects[i]);
		}

		foreach (var buildmenu in MenuButtons)
		{
			buildmenu.SetActive(false);
		}
	}
}
