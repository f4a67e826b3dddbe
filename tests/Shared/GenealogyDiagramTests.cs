/*
 * Tests GenealogyDiagram on a small pedigree: cutting the diagram around one animal, and refusing
 * connections that would close a circle or that repeat an existing link.
 */
using System.Linq;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using Xunit;

namespace elmeVio.Tests.Shared
{
    public class GenealogyDiagramTests
    {
        // 1 -> 2 -> 3 -> 4 (parent -> child), 5 -> 2
        private static GenealogyDiagram Pedigree()
        {
            var d = new GenealogyDiagram();
            for (int i = 1; i <= 5; i++)
                d.AddItem(i, "A" + i, null, GenealogyItemType.Root, GenealogyItemGender.Byk);
            d.AddConnection(1, 2, true, true);
            d.AddConnection(2, 3, true, true);
            d.AddConnection(3, 4, true, true);
            d.AddConnection(5, 2, true, true);
            return d;
        }

        [Fact]
        public void FilteredDiagramKeepsTheLevelsAroundTheRoot()
        {
            // Cut around item 2, the result keeps its parents 1 and 5 and its child 3 but drops
            // grandchild 4. Item types are reassigned relative to the new root, and the three
            // connections touching item 2 remain.
            var cut = Pedigree().GetFilteredDiagram(2, 0, true, true);

            Assert.Equal(new[] { 1, 2, 3, 5 }, cut.Items.Keys.OrderBy(k => k));
            Assert.Equal(GenealogyItemType.Root, cut.Items[2].Type);
            Assert.Equal(GenealogyItemType.Children, cut.Items[3].Type);
            Assert.Equal(GenealogyItemType.Parent, cut.Items[5].Type);
            Assert.Equal(3, cut.Connections.Count);
        }

        [Fact]
        public void ConnectionThatClosesACircleIsRefused()
        {
            var d = Pedigree();
            // Linking 4 to 1 would close the loop 1→2→3→4→1, so the call returns false and leaves
            // 4 without children.
            Assert.False(d.AddConnection(4, 1, true, true));
            Assert.Empty(d.Items[4].Childs);
            // A second link between the already connected items 1 and 2 is refused as well.
            Assert.False(d.AddConnection(1, 2, false, true));
        }
    }
}
