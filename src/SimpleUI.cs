/*
 * Keeps an on-screen build HUD in step with an EbsPlacement component found in the scene. Awake
 * locates the placement once. Each frame Update, or an outside call to updatemenu, runs
 * UpdateControls and then UpdateInformations. UpdateControls writes the selected prefab's name
 * into TextControlSelectedPrefab, compares that label's text against a fixed chain of names to
 * pick a resource-cost string and one image from BuildItemsImages, and then writes the placement
 * mode. UpdateInformations fills the key-binding hints from the placement, the optional
 * first-person script and the selection menu singleton. The label text is the only state linking
 * the name half of UpdateControls to its cost-and-image half.
 */
using EasyBuildSystem.Scripts.Internal;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Every Text field is dereferenced without a null check, so each label a reached path writes must
/// be assigned in the Inspector. The two mode hints are written only when thescript is set, and the
/// menu hint only when UISelectionMenu.Instance exists.
/// </summary>
public class SimpleUI : MonoBehaviour
{
	/// <summary>
	/// Header only groups the following fields under a caption in the Inspector; it has no effect
	/// at runtime.
	/// </summary>
	[Header("UI Controls Settings")]
	public Text TextControlSelectedPrefab;
	/// <summary>
	/// Receives the cost string of whichever branch matched, and keeps its previous text when no
	/// branch matches.
	/// </summary>
	public Text Resources;
	/// <summary>
	/// Ordered to match the branch chain: the first name, Wood Foundation, uses index 0 and the
	/// last, Fine Wood2 Floor, uses index 80. Reaching every branch without an
	/// IndexOutOfRangeException therefore needs at least 81 entries, and the Inspector order
	/// decides which image pairs with which name.
	/// </summary>
	public GameObject[] BuildItemsImages;
	public Text TextControlMode;
	[Header("UI Informations Settings")]
	public Text TextInformationSwitchPrefab;
	public Text TextInformationValidatePrefab;
	public Text TextInformationCancelPrefab;
	public Text TextInformationLockScreen;
	public Text TextInformationActivePlacementMode;
	public Text TextInformationActiveDestructionMode;
	public Text TextInformationAdvancedSelectionMenu;
	/// <summary>
	/// Optional source of the placement and destruction mode key names; when left unassigned, those
	/// two hint labels are never written and keep their Inspector text.
	/// </summary>
	public EbsFirstPersonPlacement thescript;
    /// <summary>
    /// Cached once in Awake; Update treats null as nothing to show and skips all work.
    /// </summary>
    private EbsPlacement Placement;
	
    private void Awake()
    {
        // FindObjectOfType returns an active EbsPlacement or null, and it is called only here, so
        // a placement added to the scene after this Awake is never picked up.
        Placement = FindObjectOfType<EbsPlacement>();
    }

    /// <summary>
    /// Unity calls this once per frame while the component is enabled; it is public, so other code
    /// can also call it directly.
    /// </summary>
    public void Update()
    {
        // Both update methods dereference Placement, so returning early leaves every label with
        // whatever text it last had.
        if (Placement == null)
        {
            return;
        }

        // The two calls write disjoint sets of labels, so their order does not change the end
        // result of a frame.
        UpdateControls();
        UpdateInformations();
    }

    private void UpdateControls()
    {
        // A null CurrentPrefab hides the label but leaves its text untouched, so the chain below
        // still matches the last shown name and keeps that item's cost and image on screen.
        if (Placement.CurrentPrefab != null)
        {
            TextControlSelectedPrefab.gameObject.SetActive(true);
            // For example, a prefab named Wood Wall yields "Selected Prefab : Wood Wall", which
            // the third branch below matches.
            TextControlSelectedPrefab.text = "Selected Prefab : " + Placement.CurrentPrefab.name;
        }
        else
        {
            // SetActive on the label's GameObject hides that object together with any children it
            // has.
            TextControlSelectedPrefab.gameObject.SetActive(false);
        }
		
		// Each branch compares the whole label, prefix included, using ordinal, case-sensitive
		// string equality. A name that differs by case, spacing or a suffix matches nothing, and
		// then Resources and the images are left as they were. The chain is checked top to bottom
		// and stops at the first match.
		if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Foundation") 
		{
			// The cost is a display string only; nothing in this class checks or deducts
			// resources.
			Resources.text = "5 x Wood Plank";
			// Looping over every image turns off the previous selection's image. On an empty array
			// the body never runs, so no image is activated and the fixed index inside is never
			// read.
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				// This runs inside the loop after each deactivation, so the chosen image ends up
				// active even when the loop switches it off. Traced with three images and index 0:
				// pass one turns 0 off then on, pass two turns 1 off and 0 on again, and pass
				// three turns 2 off and 0 on, leaving only image 0 visible.
				BuildItemsImages[0].SetActive(true);	
			}
		}
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Pillar") 
		{
			Resources.text = "1 x Wood Log";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				// Same pattern with index 1. Every later branch raises the index by one, so a
				// branch's index equals its position in the chain.
				BuildItemsImages[1].SetActive(true);	
			}
		}	
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Wall") 
		{
			Resources.text = "3 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[2].SetActive(true);	
			}
		}	
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Window") 
		{Resources.text = "2 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[3].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Window Flap") 
		{
			Resources.text = "1 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[4].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood DoorWay") 
		{
			Resources.text = "3 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[5].SetActive(true);	
			}
		}	
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Door") 
		{
			Resources.text = "2 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[6].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Stair") 
		{
			Resources.text = "10 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[7].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Floor") 
		{
			Resources.text = "3 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[8].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Chest") 
		{
			Resources.text = "5 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[9].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Torch") 
		{
			// Items that need several resources list them in one comma-separated string, since
			// Resources is a single Text.
			Resources.text = "2 x Wood Plank , 1 x Bio Fuel";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[10].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Barricade") 
		{
			Resources.text = "4 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[11].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Campfire") 
		{
			// Campfire is the thirteenth branch, hence index 12. Indices are hard-coded literals,
			// so inserting a branch means renumbering by hand and keeping BuildItemsImages in the
			// same order.
			Resources.text = "2 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[12].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Furnace") 
		{
			Resources.text = "20 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[13].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : WorkBench") 
		{
			Resources.text = "20 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[14].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Foundation") 
		{
			Resources.text = "5 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[15].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Pillar") 
		{
			Resources.text = "2 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[16].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[17].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[18].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Floor") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[19].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Window") 
		{
			Resources.text = "2 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[20].SetActive(true);	
			}
		}						
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stone Stair") 
		{
			Resources.text = "10 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[21].SetActive(true);	
			}
		}				
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Metal Door") 
		{
			Resources.text = "10 x Metal";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[22].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Tent & Sleeping Bag") 
		{
			// The ampersand is part of the compared text, so the prefab's name must contain it
			// exactly for this branch to match.
			Resources.text = "20 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[23].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Wood Bed") 
		{
			Resources.text = "20 x Cloth , 20 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[24].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Sleeping Bag") 
		{
			// Matching is whole-string equality, not containment, so the earlier "Tent & Sleeping
			// Bag" branch never captures a prefab named just Sleeping Bag.
			Resources.text = "10 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[25].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Fire Place") 
		{
			Resources.text = "5 x Rocks , 2 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[26].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Torch Stand") 
		{
			Resources.text = "10 x Metal";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[27].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Candle") 
		{
			Resources.text = "1 x Animal Fat , 1 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[28].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Table") 
		{
			Resources.text = "20 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[29].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Chair") 
		{
			Resources.text = "10 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[30].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Stool") 
		{
			Resources.text = "5 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[31].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Bookcase") 
		{
			Resources.text = "20 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[32].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Carpet") 
		{
			Resources.text = "10 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[33].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Rug") 
		{
			Resources.text = "10 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[34].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pailing") 
		{
			Resources.text = "5 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[35].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWall") 
		{
			Resources.text = "5 x Wood Logs , 5 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[36].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseWallPillar") 
		{
			Resources.text = "1 x Wood Log , 1 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[37].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : ExternalBaseGate") 
		{
			Resources.text = "12 x Wood Log , 2 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[38].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Raft") 
		{
			Resources.text = "5 x Wood Log, 5 x Wood Planks, 5 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[39].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : AnimalTrap") 
		{
			Resources.text = "10 x Wood Planks, 1 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[40].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : FishTrap") 
		{
			Resources.text = "10 x Wood Planks, 1 x Cloth";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[41].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : LongLeafBed") 
		{
			Resources.text = "6 x Long Leaf";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[42].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Storage Crate") 
		{
			Resources.text = "20 x Wood Planks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[43].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Wall") 
		{
			Resources.text = "5 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[44].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Pillar") 
		{
			Resources.text = "1 x Wood Log";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[45].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log DoorWay") 
		{
			Resources.text = "3 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[46].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Foundation") 
		{
			Resources.text = "5 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[47].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Window") 
		{
			Resources.text = "3 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[48].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Floor Roof") 
		{
			Resources.text = "4 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[49].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Log Door") 
		{
			Resources.text = "3 x Wood Logs";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[50].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 DoorWay") 
		{
			// The brick, round brick and pattern brick variants from here to index 74 all show the
			// same three-rocks cost, but each still has its own image slot.
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[51].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[52].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick1 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[53].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[54].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[55].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Brick2 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[56].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick1 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[57].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick1 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[58].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick1 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[59].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[60].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[61].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Round Brick2 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[62].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[63].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[64].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick1 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[65].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[66].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[67].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick2 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[68].SetActive(true);	
			}
		}					
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[69].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[70].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick3 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[71].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 DoorWay") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[72].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Window") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[73].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Pattern Brick4 Wall") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[74].SetActive(true);	
			}
		}		
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Concrete Foundation") 
		{
			// The last six branches cover foundations and floors, ending at index 80, the highest
			// slot this method reads.
			Resources.text = "5 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[75].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Foundation") 
		{
			Resources.text = "5 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[76].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Foundation") 
		{
			Resources.text = "5 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[77].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Concrete Floor") 
		{
			Resources.text = "3 x Rocks";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[78].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood1 Floor") 
		{
			Resources.text = "3 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				BuildItemsImages[79].SetActive(true);	
			}
		}			
		else if (TextControlSelectedPrefab.text == "Selected Prefab : Fine Wood2 Floor") 
		{
			Resources.text = "3 x Wood Plank";
			foreach (GameObject item in BuildItemsImages) 
			{
				{
					item.SetActive(false);
				}
				// There is no final else after this branch. An unlisted prefab still updates the
				// name label above and the mode label below, while the cost text and the visible
				// image stay as before.
				BuildItemsImages[80].SetActive(true);	
			}
		}														
		
        // Runs whichever branch matched, so the mode label refreshes on every call; string
        // concatenation calls ToString on CurrentMode.
        TextControlMode.text = "Placement Mode : " + Placement.CurrentMode;
    }
	
	/// <summary>
	/// Runs the same two steps as Update so the HUD can be refreshed outside the frame loop. Unlike
	/// Update it has no Placement null check, so calling it when Awake found no EbsPlacement throws
	/// a NullReferenceException.
	/// </summary>
	public void updatemenu()
	{
		UpdateControls();
		UpdateInformations();
	}

    /// <summary>
    /// Rewrites every hint label on each call, even when the keys have not changed. Two hints are
    /// fixed literals; the rest combine a caption with a key value read from another component.
    /// </summary>
    public void UpdateInformations()
    {
        TextInformationSwitchPrefab.text = "Switch Prefab : Mouse Wheel Up/Down";
        // Both key values go through ToString during concatenation, so whatever type
        // ValidateActionKey and CancelActionKey have, their text form appears after the caption.
        TextInformationValidatePrefab.text = "Validate Action : " + Placement.ValidateActionKey;
        TextInformationCancelPrefab.text = "Cancel Action : " + Placement.CancelActionKey;
        TextInformationLockScreen.text = "Lock/Unlock Screen : Right Click / Escape";
		
		// When thescript is null, these two labels are skipped rather than cleared.
		if (thescript != null) 
		{
				TextInformationActivePlacementMode.text = "Active Placement Mode : " + thescript.PlacementModeActionKey;
				TextInformationActiveDestructionMode.text = "Active Destruction Mode : " + thescript.DestructionModeActionKey;
		}

        // UISelectionMenu.Instance is read fresh on every call, so a menu that appears later is
        // picked up, unlike the placement cached in Awake.
        if (UISelectionMenu.Instance != null)
        {
            TextInformationAdvancedSelectionMenu.text = "Advanced Selection Menu : " + UISelectionMenu.Instance.TriggerKey;
        }
    }
}
