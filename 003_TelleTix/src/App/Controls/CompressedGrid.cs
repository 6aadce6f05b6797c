/*
 * A Grid subclass whose constructor adds nothing to Grid.
 */
using Xamarin.Forms;

namespace App.Controls;

public class CompressedGrid : Grid
{
    public CompressedGrid()
    {
        
    }
}
