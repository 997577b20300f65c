/*
 * The two states a task can be in, with Running as zero.
 */
namespace UFIDA.U8.IF.QuartzScheduler
{
	public enum TaskRunState
	{
		Running=0,
		Stopped=1
	}
}
