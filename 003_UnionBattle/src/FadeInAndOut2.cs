/*
 * Pulses the whole colour of every material on every MeshRenderer under this object between
 * _shadeCol and white, overwriting any tint the materials had. The per-second step is the full gap
 * from shade to white times Speed, so each sweep takes 1/Speed seconds. With the defaults, alpha
 * runs from 0.7 to 1 and green and blue from 0 to 1, each sweep taking about 0.67 s.
 */
using UnityEngine;

public class FadeInAndOut2 : MonoBehaviour {

    private Material[] _mats;

    private Color _colSpeed;
    public float Speed = 1.5f;

    private bool _isExecute = true;
    public bool IsExecute {
        set {
            _isExecute = value;
            _colCur = Color.white;
        }
    }

    private float _ort = -1f;

    public Color _shadeCol = new Color(1, 0, 0, 0.7f);
    private Color _colCur = Color.clear;

    void Start() {
        MeshRenderer[] meshs = GetComponentsInChildren<MeshRenderer>(true);
        _colCur = _shadeCol;
        if (meshs != null) {
            int count = 0;
            for (int i = 0; i < meshs.Length; i++) {
                count += meshs[i].materials.Length;
            }

            _mats = new Material[count];
            int index = 0;
            for (int i = 0; i < meshs.Length; i++) {
                Material[] mats = meshs[i].materials;
                for (int j = 0; j < mats.Length; j++) {
                    _mats[index++] = mats[j];
                }
            }
        } else {
            MyDebug.LogError("Null Exception");
            Destroy(this);
            return;
        }
    }

    void Update() {
        if (!_isExecute) {
            return;
        }

        _colSpeed = (Color.white - _shadeCol) * Speed;
        Color colAdd = _colSpeed * Time.deltaTime * _ort;
        _colCur += colAdd;
        // The ends are detected from alpha alone, so the bounce relies on _shadeCol having an
        // alpha below 1.
        if (_colCur.a >= 1) {
            _colCur = Color.white;
            _ort *= -1;
        } else if (_colCur.a <= _shadeCol.a) {
            _colCur = _shadeCol;
            _ort *= -1;

        }

        for (int i = 0; i < _mats.Length; i++) {
            _mats[i].color = _colCur;
        }
    }
}
