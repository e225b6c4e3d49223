/*
 * Writes the latest X, Y or Z move value into a shared RecordMoveStore, one method per axis. Each
 * call replaces only that axis's value and leaves the other two as they were.
 */
using GalroVex.Models;
using GalroVex.Stores;

namespace GalroVex.Services
{
    public class RecordMoveService
    {
        private readonly RecordMoveStore _recordMoveStore;
        public RecordMoveService(RecordMoveStore recordMoveStore)
        {
            _recordMoveStore = recordMoveStore;
        }
        public void RecordXMove (int xMove)
        {
            _recordMoveStore.CurrentXMove = xMove;
        }
        public void RecordYMove(int yMove)
        {
            _recordMoveStore.CurrentYMove = yMove;
        }
        public void RecordZMove(int zMove)
        {
            _recordMoveStore.CurrentZMove = zMove;
        }
    }
}
