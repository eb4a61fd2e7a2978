/*
 * Turns key and scroll-wheel input each frame into mode changes, prefab selection and place or
 * remove actions on the inherited placement logic, then runs the base Update. With UseCreativeMode
 * on, the mode keys and scroll selection are read here; with it off, only validate and cancel are
 * handled, for whatever mode is already set. Needs EbsManager.Instance to be assigned and its
 * Collection loaded.
 */
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal
{
    public class EbsThirdPersonPlacement : EbsPlacement
    {
        /// <summary>
        /// Represents the instance of placement at runtime.
        /// </summary>
        public static EbsThirdPersonPlacement Instance;

        /// <summary>
        /// Position of the current selection in the collection's Prefabs list, kept within
        /// 0..Count-1 by the wrap logic in Update.
        /// </summary>
        private int Index;

        public KeyCode PlacementModeActionKey = KeyCode.E;

        public KeyCode DestructionModeActionKey = KeyCode.R;

        public bool UseCreativeMode = true;

        public override void Update()
        {
            // EbsManager.Awake sets Collection to null when it is missing or corrupted; the whole
            // frame is then skipped, base.Update included.
            if (EbsManager.Instance.Collection == null)
                return;

            if (UseCreativeMode)
            {
                // GetKeyUp fires on release; if both keys are released in the same frame,
                // placement wins because of the else.
                if (Input.GetKeyUp(PlacementModeActionKey))
                {
                    ChangeMode(EbsModeEnum.Placement);
                }
                else if (Input.GetKeyUp(DestructionModeActionKey))
                {
                    ChangeMode(EbsModeEnum.Destruction);
                }

                if (CurrentMode == EbsModeEnum.Placement)
                {
                    // An empty collection returns early, before Index is used and before
                    // base.Update runs.
                    if (EbsManager.Instance.Collection.Prefabs.Count <= 0)
                        return;

                    var mouse = Input.GetAxis("Mouse ScrollWheel");

                    // Scrolling wraps around. With 3 prefabs, scrolling up from Index 2 gives 0,
                    // and scrolling down from 0 gives 2.
                    if (mouse > 0f)
                    {
                        if (Index < EbsManager.Instance.Collection.Prefabs.Count - 1)
                        {
                            Index++;
                        }
                        else
                        {
                            Index = 0;
                        }
                    }
                    else if (mouse < 0f)
                    {
                        if (Index > 0)
                        {
                            Index--;
                        }
                        else
                        {
                            Index = EbsManager.Instance.Collection.Prefabs.Count - 1;
                        }
                    }

                    // Runs every frame in placement mode, even with no scroll input, so the
                    // current index is selected again each frame.
                    SelectPrefab(EbsManager.Instance.Collection.Prefabs[Index]);
                }

                // Placement mode entered this frame is handled here too, so validate or cancel
                // works in the same frame the mode key is released.
                if (CurrentMode == EbsModeEnum.Placement)
                {
                    if (Input.GetKeyUp(ValidateActionKey))
                    {
                        PlacePrefab();
                    }

                    if (Input.GetKeyUp(CancelActionKey))
                    {
                        ChangeMode(EbsModeEnum.None);

                        CancelPreview();
                    }
                }
                else if (CurrentMode == EbsModeEnum.Destruction)
                {
                    if (Input.GetKeyUp(ValidateActionKey))
                    {
                        RemovePrefab();
                    }

                    if (Input.GetKeyUp(CancelActionKey))
                    {
                        ChangeMode(EbsModeEnum.None);

                        CancelRemovePreview();
                    }
                }
            }
            else
            {
                // Same validate and cancel handling as the creative branch, without mode keys or
                // scroll selection.
                if (CurrentMode == EbsModeEnum.Placement)
                {

                    if (Input.GetKeyUp(ValidateActionKey))
                    {
                        PlacePrefab();
                    }

                    if (Input.GetKeyUp(CancelActionKey))
                    {
                        ChangeMode(EbsModeEnum.None);

                        CancelPreview();
                    }
                }
                else if (CurrentMode == EbsModeEnum.Destruction)
                {
                    if (Input.GetKeyUp(ValidateActionKey))
                    {
                        RemovePrefab();
                    }

                    if (Input.GetKeyUp(CancelActionKey))
                    {
                        ChangeMode(EbsModeEnum.None);

                        CancelRemovePreview();
                    }
                }
            }

            // Runs last, after this frame's mode and selection changes.
            base.Update();
        }
    
        /// <summary>
        /// Each instance assigns the static field as it awakes, so the last one awakened is the one
        /// reached through Instance.
        /// </summary>
        private void Awake()
        {
            Instance = this;
        }
    }
}
