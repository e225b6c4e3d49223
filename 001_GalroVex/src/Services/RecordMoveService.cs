/*
 * Declares one method per axis, X, Y and Z, each taking an int move amount.
 */
namespace GalroVex.Services
{
    public class RecordMoveService
    {
        public void RecordXMove(int xMove)
        {
        }

        public void RecordYMove(int yMove)
        {
        }

        public void RecordZMove(int zMove)
        {
        }
    }
}
