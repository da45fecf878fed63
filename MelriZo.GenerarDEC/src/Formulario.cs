using System;
using System.Collections.ObjectModel;

namespace MelriZo.Formulario
{
	/// <summary>
	/// Formulario con sus secciones (se guarda con XmlSerializer)
	/// </summary>
	public class FormularioBase
	{
		public int Codigo;
		public SeccionesBase Secciones;
	}

	/// <summary>
	/// Secciones del formulario, en el orden en que se agregan
	/// </summary>
	public class SeccionesBase : Collection<SeccionDato>
	{
	}

	/// <summary>
	/// Seccion con sus casillas y sus renglones
	/// </summary>
	public class SeccionDato
	{
		public string Nombre;
		public ColeccionElemento Casillas;
		public RenglonesBase Renglones;

		public SeccionDato()
		{
		}

		public SeccionDato(string nombre)
		{
			Nombre = nombre;
		}
	}

	/// <summary>
	/// Renglones de una seccion, cada uno con sus casillas
	/// </summary>
	public class RenglonesBase : Collection<ColeccionElemento>
	{
	}

	/// <summary>
	/// Casillas de una seccion o de un renglon
	/// </summary>
	public class ColeccionElemento : Collection<CasillaDato>
	{
	}

	/// <summary>
	/// Casilla con su nombre y su dato
	/// </summary>
	public class CasillaDato
	{
		public string Nombre;
		public string Dato;

		public CasillaDato()
		{
		}

		public CasillaDato(string nombre, string dato)
		{
			Nombre = nombre;
			Dato = dato;
		}
	}
}
