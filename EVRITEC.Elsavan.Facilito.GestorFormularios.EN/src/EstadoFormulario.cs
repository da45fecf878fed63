/*
 * Defines four form states, numbered implicitly from 0 in declaration order.
 */
using System;


namespace EVRITEC.Elsavan.Facilito.GestorFormularios.EN
{
/**
 * Enum EstadoFormulario
 */
public enum EstadoFormulario 
{
	/// <summary>
	/// Value 0, so a new CabeceraFormulario's Estado starts as Pendiente.
	/// </summary>
	Pendiente,
	Finalizado,
	Vencido,
	Enviado
}
}
