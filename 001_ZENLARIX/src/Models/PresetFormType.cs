
/*
 * Explorer forms for presets, numbered one to three; zero names none.
 */
namespace ZENLARIX.Models;

public enum PresetFormType : int
{
    LoadExplorer = 1,
    InventoryExplorer = 2,
    RunExplorer = 3
}
