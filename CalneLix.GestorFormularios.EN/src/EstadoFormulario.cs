namespace CalneLix.GestorFormularios.EN
{
	/// <summary>
	/// Enumeración numerada "EstadoFormulario" con los estados de un formulario.
	/// </summary>
	public enum EstadoFormulario
	{
		/// <summary>
		/// Values are implicit (0 to 3); reordering changes stored numbers and the default.
		/// </summary>
		Pendiente,
		Finalizado,
		Vencido,
		Enviado,
	}
}
